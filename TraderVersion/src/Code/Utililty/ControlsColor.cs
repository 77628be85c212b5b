/*
 * Applies dark or light colour palettes to every control on a WinForms form and supplies display
 * colours for stocks, brokers, investors, buy/sell sides and order statuses. ApplyColorToControls
 * takes a palette from ColorModeDark or ColorModeLight, walks the control tree with
 * GetAllChildren, and styles each control by its exact runtime type. iGrid controls get extra
 * header, selection, scrollbar and font handling through ApplyFontToIgrid. The lookup methods
 * start from the configured basic text colour and swap in a configured or constant colour when the
 * code matches a known case.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;

namespace TraderVersion.Code.Utililty
{
    using Config;
    using Consts;
    using Data.Broker;
    using Data.Stock;
    using System.Drawing;
    using EvteRio.Windows.iGridLib;
    using Utililty;

    public class ControlsColor
    {
        /// <summary>
        /// Only NEUTRAL, POSITIVE and NEGATIVE are distinct values; every alias below shares the
        /// integer of NEUTRAL or POSITIVE, so a switch or equality test cannot tell an alias from
        /// its target.
        /// </summary>
        public enum CELLSTYLE_FORECOLOR_TYPE
        {
            NEUTRAL,
            POSITIVE,
            NEGATIVE,
            // Coloured against the first value passed (the previous price), as POSITIVE does.
            RELATIVE_TO_FIRST_VALUE = POSITIVE,
            BASE_VALUE = POSITIVE,
            // Volumes: the colour is left as it is.
            LOSZ = NEUTRAL
        }

        /// <summary>
        /// Only the first four members are distinct values; each alias compares equal to its
        /// target, so passing Black or MODE_ITMTRADE takes exactly the COLOR_DARK or COLOR_LIGHT
        /// branch in ApplyColorToControls.
        /// </summary>
        public enum COLOR_MODE
        {
            COLOR_DARK,
            COLOR_LIGHT,
            COLOR_DEFAULT,
            COLOR_DEFAULT_WITH_FONT,
            // The forms' own names for the three looks ApplyColorToControls has: dark, light, and
            // the designer's colours and font kept.
            Dark = COLOR_DARK, DARK = COLOR_DARK, Black = COLOR_DARK, BLACK = COLOR_DARK, LATE_NIGHT = COLOR_DARK,
            MODERN_DARK = COLOR_DARK, MODE_BRATARA = COLOR_DARK,
            LIGHT = COLOR_LIGHT, White = COLOR_LIGHT, MODERN_LIGHT = COLOR_LIGHT, MODE_ITMTRADE = COLOR_LIGHT,
            DEFAULT = COLOR_DEFAULT, Normal = COLOR_DEFAULT, Classic = COLOR_DEFAULT, CLASSIC = COLOR_DEFAULT,
            GENERAL = COLOR_DEFAULT, Blue = COLOR_DEFAULT, BLUE = COLOR_DEFAULT, TABLE_HARMONIZE = COLOR_DEFAULT,
            BLUE_GREEN_AND_WHITE = COLOR_DEFAULT
        }

        /// <summary>
        /// Sets the grid font, then recomputes existing row heights for it; when the header has at
        /// most one row, the default height for new rows is copied from the header height. Any
        /// exception from the grid is swallowed, so the font may already be set when a later step
        /// fails, and the caller is not told.
        /// </summary>
        public static void ApplyFontToIgrid(iGrid grid, Font font)
        {
            try
            {
                grid.Font = font;
                grid.Rows.AutoHeight();
                if (grid.Header.Rows.Count <= 1)
                {
                    grid.DefaultRow.Height = grid.Header.Height;
                }
            }
            catch (Exception)
            {
            }
        }

        /// <summary>
        /// Picks a palette, visits the form and every descendant through GetAllChildren, and
        /// colours each control whose type matches one of the listed types exactly, then colours
        /// the form itself and repaints it. A failure on one control is logged to the console and
        /// the walk goes on with the next one, while any other failure is swallowed by the outer
        /// catch.
        /// </summary>
        public static bool ApplyColorToControls(Form frm, COLOR_MODE colorMode = COLOR_MODE.COLOR_DARK)
        {
            bool bRet = false;
            try
            {
                if (frm != null)
                {
                    // Every branch of the switch below assigns all thirteen of these, so these
                    // starting values never reach a control.
                    Color backgroundGeneric = ColorTranslator.FromHtml("#000000");
                    Color textGeneric = ColorTranslator.FromHtml("#ffffff");
                    Color formBackground = ColorTranslator.FromHtml("#ffffff");
                    Color formText = ColorTranslator.FromHtml("#ffffff");
                    Color labelBackground = ColorTranslator.FromHtml("#ffffff");
                    Color labelText = ColorTranslator.FromHtml("#ffffff");
                    Color textboxBackground = ColorTranslator.FromHtml("#ffffff");
                    Color textboxText = ColorTranslator.FromHtml("#ffffff");
                    Color comboboxBackground = ColorTranslator.FromHtml("#ffffff");
                    Color comboboxText = ColorTranslator.FromHtml("#ffffff");
                    Color grildviewBackground = ColorTranslator.FromHtml("#ffffff");
                    Color grildviewText = ColorTranslator.FromHtml("#ffffff");
                    Color grildviewheaderText = ColorTranslator.FromHtml("#ffffff");
                    // COLOR_DEFAULT and COLOR_DEFAULT_WITH_FONT reach the default branch, which
                    // uses the same light palette as COLOR_LIGHT; the two default modes differ
                    // from light mode only in the iGrid checks further down.
                    switch (colorMode)
                    {
                        case COLOR_MODE.COLOR_DARK:
                            backgroundGeneric = ColorModeDark.CLR_GENERIC_BACKGROUND;
                            textGeneric = ColorModeDark.CLR_GENERIC_TEXT;
                            formBackground = ColorModeDark.CLR_FORM_BACKGROUND;
                            formText = ColorModeDark.CLR_FORM_TEXT;
                            labelBackground = ColorModeDark.CLR_LABEL_BACKGROUND;
                            labelText = ColorModeDark.CLR_LABEL_TEXT;
                            textboxBackground = ColorModeDark.CLR_TEXTBOX_BACKGROUND;
                            textboxText = ColorModeDark.CLR_TEXTBOX_TEXT;
                            comboboxBackground = ColorModeDark.CLR_COMBOBOX_BACKGROUND;
                            comboboxText = ColorModeDark.CLR_COMBOBOX_TEXT;
                            grildviewBackground = ColorModeDark.CLR_GRIDVIEW_BACKGROUND;
                            grildviewText = ColorModeDark.CLR_GRIDVIEW_TEXT;
                            grildviewheaderText = ColorModeDark.CLR_GRIDVIEW_HEADERTEXT;
                            break;

                        case COLOR_MODE.COLOR_LIGHT:
                            backgroundGeneric = ColorModeLight.CLR_GENERIC_BACKGROUND;
                            textGeneric = ColorModeLight.CLR_GENERIC_TEXT;
                            formBackground = ColorModeLight.CLR_FORM_BACKGROUND;
                            formText = ColorModeLight.CLR_FORM_TEXT;
                            labelBackground = ColorModeLight.CLR_LABEL_BACKGROUND;
                            labelText = ColorModeLight.CLR_LABEL_TEXT;
                            textboxBackground = ColorModeLight.CLR_TEXTBOX_BACKGROUND;
                            textboxText = ColorModeLight.CLR_TEXTBOX_TEXT;
                            comboboxBackground = ColorModeLight.CLR_COMBOBOX_BACKGROUND;
                            comboboxText = ColorModeLight.CLR_COMBOBOX_TEXT;
                            grildviewBackground = ColorModeLight.CLR_GRIDVIEW_BACKGROUND;
                            grildviewText = ColorModeLight.CLR_GRIDVIEW_TEXT;
                            grildviewheaderText = ColorModeLight.CLR_GRIDVIEW_HEADERTEXT;
                            break;

                        default:
                            backgroundGeneric = ColorModeLight.CLR_GENERIC_BACKGROUND;
                            textGeneric = ColorModeLight.CLR_GENERIC_TEXT;
                            formBackground = ColorModeLight.CLR_FORM_BACKGROUND;
                            formText = ColorModeLight.CLR_FORM_TEXT;
                            labelBackground = ColorModeLight.CLR_LABEL_BACKGROUND;
                            labelText = ColorModeLight.CLR_LABEL_TEXT;
                            textboxBackground = ColorModeLight.CLR_TEXTBOX_BACKGROUND;
                            textboxText = ColorModeLight.CLR_TEXTBOX_TEXT;
                            comboboxBackground = ColorModeLight.CLR_COMBOBOX_BACKGROUND;
                            comboboxText = ColorModeLight.CLR_COMBOBOX_TEXT;
                            grildviewBackground = ColorModeLight.CLR_GRIDVIEW_BACKGROUND;
                            grildviewText = ColorModeLight.CLR_GRIDVIEW_TEXT;
                            grildviewheaderText = ColorModeLight.CLR_GRIDVIEW_HEADERTEXT;
                            break;
                    }

                    // The sequence is lazy and depth-first: a control's children are queued before
                    // the control itself is handed out, so the first control visited is the form
                    // itself, which matches none of the types below.
                    foreach (Control control in GetAllChildren(frm))
                    {
                        try
                        {
                            string tagControl = TraderVersion.Utililty.StringUtil.ToString(control.Tag);
                            // A control tagged "#" keeps its own colours, but its children are
                            // still visited and styled because GetAllChildren queued them before
                            // this check.
                            if (tagControl == "#")
                            {
                                continue;
                            }
                            else
                            {
                                // The match is on the exact runtime type, so a class derived from
                                // Label, TextBox or any other listed type gets no styling here.
                                if (control.GetType().Equals(typeof(Label)))
                                {
                                    control.BackColor = labelBackground;
                                    control.ForeColor = labelText;
                                }
                                else
                                if (control.GetType().Equals(typeof(TextBox)))
                                {
                                    control.BackColor = textboxBackground;
                                    control.ForeColor = textboxText;
                                }
                                else
                                if (control.GetType().Equals(typeof(ComboBox)))
                                {
                                }
                                else
                                if (control.GetType().Equals(typeof(Button)))
                                {
                                    // Buttons keep their background in every mode; only their text
                                    // is forced to black.
                                    control.ForeColor = Color.Black;
                                }
                                else
                                if (control.GetType().Equals(typeof(DataGridView)))
                                {
                                    control.BackColor = grildviewBackground;
                                    control.ForeColor = grildviewText;
                                    var TempDataGridView = control as DataGridView;
                                    TempDataGridView.DefaultCellStyle.BackColor = grildviewBackground;
                                    TempDataGridView.DefaultCellStyle.ForeColor = grildviewText;
                                    TempDataGridView.DefaultCellStyle.SelectionForeColor = grildviewText;
                                    // The selected-cell highlight is the same blue in every mode,
                                    // with the palette's grid text colour on top of it.
                                    TempDataGridView.DefaultCellStyle.SelectionBackColor = Color.DodgerBlue;
                                }
                                else
                                if (control.GetType().Equals(typeof(iGrid)))
                                {
                                    iGrid grid = control as iGrid;
                                    grid.BackColor = grildviewBackground;
                                    grid.ForeColor = grildviewText;
                                    grid.Header.BackColor = grildviewBackground;

                                    // Selection colours are set for both the focused and the
                                    // unfocused state, so the highlight looks the same after the
                                    // grid loses focus.
                                    grid.SelCellsBackColor = Color.DodgerBlue;
                                    grid.SelCellsBackColorNoFocus = Color.DodgerBlue;
                                    grid.SelCellsForeColor = grildviewText;
                                    grid.SelCellsForeColorNoFocus = grildviewText;
                                    // This sets the header text colour that columns take by
                                    // default; existing columns are restyled in the loop below.
                                    grid.DefaultCol.ColHdrStyle.ForeColor = grildviewheaderText;

                                    // The font is applied in every mode except COLOR_DEFAULT, so
                                    // COLOR_DEFAULT_WITH_FONT does change the font.
                                    if (colorMode != COLOR_MODE.COLOR_DEFAULT)
                                        ApplyFontToIgrid(grid, AppConfig.ConfigFont.CurrentFont);

                                    // This inner try keeps a failure while restyling column
                                    // headers from skipping the remaining grid settings below.
                                    try
                                    {
                                        foreach (iGCol col in grid.Cols)
                                        {
                                            // Column headers get the fixed #545454 background and
                                            // the palette's header text only in dark and light
                                            // modes; in both default modes each column keeps its
                                            // own header style.
                                            if (colorMode != COLOR_MODE.COLOR_DEFAULT && colorMode != COLOR_MODE.COLOR_DEFAULT_WITH_FONT)//default formlayout
                                            {
                                                col.ColHdrStyle.BackColor = ColorTranslator.FromHtml("#545454");
                                                col.ColHdrStyle.ForeColor = grildviewheaderText;
                                            }
                                        }
                                    }
                                    catch (Exception)
                                    {
                                    }

                                    // The flat, non-XP header look is set in every mode, including
                                    // both default modes.
                                    grid.Header.UseXPStyles = false;
                                    grid.Header.Appearance = iGControlPaintAppearance.StyleFlat;

                                    if (colorMode == COLOR_MODE.COLOR_DARK)
                                    {
                                        // Grid lines are hidden only in dark mode; the light and
                                        // default modes keep whatever line setting the grid
                                        // already has.
                                        grid.GridLines.Mode = iGGridLinesMode.None;
                                    }

                                    if (colorMode != COLOR_MODE.COLOR_DEFAULT && colorMode != COLOR_MODE.COLOR_DEFAULT_WITH_FONT)//default formlayout
                                        grid.Header.SolidSortIconColor = Color.White;

                                    // Grids tagged "OERows" get alternating row colours in every
                                    // mode except light. For example, in COLOR_DEFAULT the odd
                                    // rows become WhiteSmoke from the light palette and the even
                                    // rows take ColorConst.GRID_ROW_COLOR_1.
                                    if (grid.Tag != null && grid.Tag.ToString() != "" && grid.Tag.ToString() == "OERows" && colorMode != COLOR_MODE.COLOR_LIGHT)
                                    {
                                        grid.BackColorOddRows = grildviewBackground;
                                        grid.BackColorEvenRows = System.Drawing.ColorTranslator.FromHtml(ColorConst.GRID_ROW_COLOR_1);
                                    }

                                    // Header hot tracking is turned off in every mode.
                                    grid.Header.HotTracking = false;

                                    if (colorMode != COLOR_MODE.COLOR_DEFAULT && colorMode != COLOR_MODE.COLOR_DEFAULT_WITH_FONT)//default formlayout
                                    {
                                        // In dark and light modes the scrollbars get the same flat
                                        // look and #545454 background as the column headers.
                                        grid.ScrollBarSettings.Appearance = iGControlPaintAppearance.StyleFlat;
                                        grid.ScrollBarSettings.BackColor = System.Drawing.ColorTranslator.FromHtml("#545454");
                                    }

                                    if (colorMode != COLOR_MODE.COLOR_DEFAULT && colorMode != COLOR_MODE.COLOR_DEFAULT_WITH_FONT)//default formlayout
                                        grid.ScrollBarSettings.UseXPStyles = false;
                                }
                                else
                                if (control.GetType().Equals(typeof(GroupBox)))
                                {
                                    // GroupBox, RadioButton, SplitContainer, Panel and CheckBox
                                    // all get a transparent background and the form's text colour,
                                    // so the parent's background shows through them.
                                    control.BackColor = Color.Transparent;
                                    control.ForeColor = formText;
                                }
                                else
                                if (control.GetType().Equals(typeof(RadioButton)))
                                {
                                    control.BackColor = Color.Transparent;
                                    control.ForeColor = formText;
                                }
                                else
                                if (control.GetType().Equals(typeof(SplitContainer)))
                                {
                                    control.BackColor = Color.Transparent;
                                    control.ForeColor = formText;
                                }
                                else
                                if (control.GetType().Equals(typeof(Panel)))
                                {
                                    if (control.Tag != "#")
                                    {
                                        control.BackColor = Color.Transparent;
                                        control.ForeColor = formText;
                                    }
                                }
                                else
                                if (control.GetType().Equals(typeof(CheckBox)))
                                {
                                    control.BackColor = Color.Transparent;
                                    control.ForeColor = formText;
                                }
                            }

                        }
                        catch (Exception ex)
                        {
                            // The exception is written to the console and not rethrown, so the
                            // loop moves on to the next control.
                            Console.WriteLine("KESALAHAN:" + ex);
                        }
                    }

                    if (frm.Tag != "#")
                    {
                        // The form gets the palette's form colours last: for example #373737 with
                        // white text in dark mode, or LightGray with black text in light and both
                        // default modes.
                        frm.BackColor = formBackground;
                        frm.ForeColor = formText;
                    }

                    // Invalidate asks the form to repaint, so the new colours show without waiting
                    // for another paint event.
                    frm.Invalidate();
                }
            }
            catch (Exception)
            {
            }
            return bRet;
        }

        /// <summary>
        /// Walks the tree iteratively with an explicit stack instead of recursion, handing out the
        /// root first and then every descendant once. Children are pushed in collection order and
        /// popped in reverse, so the last child of each control is visited first. Nothing runs
        /// until the result is enumerated, and the root must not be null, because its Controls is
        /// read on the first step.
        /// </summary>
        public static IEnumerable<Control> GetAllChildren(Control root)
        {
            var stack = new Stack<Control>();
            stack.Push(root);
            try
            {
                while (stack.Count > 0)
                {
                    Control next = stack.Pop();
                    // Children are read at the moment their parent is popped, so a control added
                    // to a parent that has already been popped is not visited.
                    foreach (Control child in next.Controls)
                    {
                        stack.Push(child);
                    }
                    yield return next;
                }
            }
            finally
            {
            }
        }

        /// <summary>
        /// Each RGB channel is subtracted from 255 and the result is always fully opaque, whatever
        /// the input's alpha was. For example (30, 144, 255) becomes (225, 111, 0).
        /// </summary>
        public static Color InvertColor(Color inputColor)
        {
            Color outputColor = inputColor;
            outputColor = System.Drawing.Color.FromArgb(255 - inputColor.R, 255 - inputColor.G, 255 - inputColor.B);
            return outputColor;
        }

        /// <summary>
        /// Looks up the stock's sector type through StockTable and maps the eleven sector codes
        /// below to their configured colours. An unknown stock code or sector keeps the configured
        /// basic text colour, and theme does not affect the result.
        /// </summary>
        public static Color GetColorByStock(string stockCode, COLOR_MODE theme = COLOR_MODE.COLOR_DARK)
        {
            // This parse is outside the try, so a bad BasicText setting throws to the caller,
            // while a bad sector colour is caught below and the basic text colour is returned.
            Color basicText = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.BasicText);
            try
            {
                // An unknown stock code gives an empty sector type, which falls to the default
                // case.
                string stockType = StockTable.Instance.GetStock(stockCode) != null ? StockTable.Instance.GetStock(stockCode).GetSectorType() : "";
                switch (stockType)
                {
                    case "IDXBASIC":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXBasic);
                        break;

                    case "IDXCYCLIC":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXCyclic);
                        break;

                    case "IDXENERGY":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXEnergy);
                        break;

                    case "IDXFINANCE":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXFinance);
                        break;

                    case "IDXHEALTH":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXHealth);
                        break;

                    case "IDXINDUST":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXIndustry);
                        break;

                    case "IDXINFRA":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXInfra);
                        break;

                    case "IDXNONCYC":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXNonCyclic);
                        break;

                    case "IDXPROPERT":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXProperties);
                        break;

                    case "IDXTECHNO":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXTechno);
                        break;

                    case "IDXTRANS":
                        basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.IndiceIDXTrans);
                        break;

                    default:
                        break;
                }
            }
            catch (Exception)
            {
            }

            return basicText;
        }

        /// <summary>
        /// Maps the broker's type from BrokerTable to a configured colour: D for local, F for
        /// foreign and U for the under colour. X, an unknown broker and any other type all return
        /// BasicText. There is no try here, so a colour string that fails to parse throws to the
        /// caller.
        /// </summary>
        public static Color GetColorByBroker(string broker, COLOR_MODE theme = COLOR_MODE.COLOR_DARK)
        {
            Color basicText = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.BasicText);
            string brokerType = "";
            if (BrokerTable.Instance.GetBroker(broker) != null)
            {
                brokerType = BrokerTable.Instance.GetBroker(broker).GetBrokerType();
            }

            switch (brokerType)
            {
                case "D":
                    basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.BrokerLocal);
                    break;

                case "F":
                    basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.BrokerForeign);
                    break;

                case "U":
                    basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.BrokerUnder);
                    break;

                case "X":
                    basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.BasicText);
                    break;

                default:
                    break;
            }

            return basicText;
        }

        /// <summary>
        /// Matches the investor code directly and with case, so only "D" and "F" get their own
        /// colours and anything else, including null, gets BasicText. theme is not read.
        /// </summary>
        public static Color GetColorByInvestor(string investor, COLOR_MODE theme = COLOR_MODE.COLOR_DARK)
        {
            Color basicText = System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.BasicText);

            switch (investor)
            {
                case "D":
                    basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.InvDomestic);
                    break;

                case "F":
                    basicText = ColorTranslator.FromHtml(AppConfig.ConfigColor.InvForeign);
                    break;

                default:
                    break;
            }

            return basicText;
        }

        /// <summary>
        /// Returns Transparent for every theme.
        /// </summary>
        public static Color GetColorGridBG(COLOR_MODE theme = COLOR_MODE.COLOR_DARK)
        {
            Color basicText = Color.Transparent;
            return basicText;
        }

        /// <summary>
        /// Uppercase "B" and lowercase "b" give the buy colour, while "S" and lowercase "o" give
        /// the sell colour. "-" gives BasicText, and any other value, including null, which a
        /// string switch sends to the default case, gives Transparent.
        /// </summary>
        public static Color GetColorBSType(string bstype)
        {
            switch (bstype)
            {
                case "B":
                    return System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralBuy);

                case "S":
                    return System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralSell);

                case "b":
                    return System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralBuy);

                case "o":
                    return System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralSell);

                case "-":
                    return System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.BasicText);

                default:
                    break;
            }

            return Color.Transparent;
        }

        /// <summary>
        /// Numeric form of the side: 1 and 3 give the buy colour and 2 and 4 the sell colour,
        /// matching the Bid / Cancel-Amend Bid and Offer / Cancel-Amend Offer codes in
        /// ControlsValue.GetBidOfferOrderTypeString. 0 gives BasicText and any other number gives
        /// Transparent.
        /// </summary>
        public static Color GetColorBSType(int bstype)
        {
            switch (bstype)
            {
                case 1:
                    return System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralBuy);

                case 2:
                    return System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralSell);

                case 3:
                    return System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralBuy);

                case 4:
                    return System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.GeneralSell);

                case 0:
                    return System.Drawing.ColorTranslator.FromHtml(AppConfig.ConfigColor.BasicText);

                default:
                    break;
            }

            return Color.Transparent;
        }

        /// <summary>
        /// Maps an order status code to a colour, taken either from fixed ColorConst values or from
        /// the configured order-status colours. side is 1 for buy and 2 for sell. qtyShareMatch
        /// only matters for statuses "5" and "4". An unknown status returns COLOR_ERROR.
        /// </summary>
        public static Color GetColorOrderStatus(string orderStatus, int side, long qtyShareMatch)
        {
            switch (orderStatus)
            {
                case "11": // Approved
                    return ColorConst.StatusOrderColor.COLOR_APPROVED;

                case "18": // Amend
                    return ColorConst.StatusOrderColor.COLOR_WAITAMEND;

                case "16": // Wait
                    return ColorConst.StatusOrderColor.COLOR_WAIT;

                case "17": // Wait
                    return ColorConst.StatusOrderColor.COLOR_WAITWITHDRAWN;

                case "7": // Close
                    return ColorConst.StatusOrderColor.COLOR_CLOSE;

                case "5": // Amend
                    // Once any shares have matched, an amend gets a partial colour by side. For
                    // example ("5", 1, 300) gives PartAmendBuy, while ("5", 1, 0) gives Amend.
                    if (qtyShareMatch > 0)
                    {
                        switch (side)
                        {
                            case 1: //buy
                                return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.PartAmendBuy);

                            case 2: //sell
                                return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.PartAmendSell);

                            default:
                                return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.Amend);
                        }
                    }
                    else
                    {
                        return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.Amend);
                    }

                case "2": // Bought
                    // A side other than 1 or 2 falls back to the fixed done colour, not to a
                    // configured one.
                    switch (side)
                    {
                        case 1: //buy
                            return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.MatchBuy);

                        case 2: //sell
                            return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.MatchSell);

                        default:
                            return ColorConst.StatusOrderColor.COLOR_DONE;
                    }

                case "10":
                    return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.NeedApprove);

                case "0":
                    return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.Open);

                case "1": // Partial
                    switch (side)
                    {
                        case 1: //buy
                            return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.PartMatchBuy);

                        case 2: //sell
                            return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.PartMatchSell);

                        default:
                            return ColorConst.StatusOrderColor.COLOR_DONE;
                    }

                case "6": // Pending
                    return ColorConst.StatusOrderColor.COLOR_PENDING;

                case "8": // Reject
                    return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.Reject);

                case "12":
                    return ColorConst.StatusOrderColor.COLOR_SPLIT;

                // Statuses "20", "21" and "22" share the same wait colour as "16".
                case "20":
                    return ColorConst.StatusOrderColor.COLOR_WAIT;

                case "21":
                    return ColorConst.StatusOrderColor.COLOR_WAIT;

                case "22":
                    return ColorConst.StatusOrderColor.COLOR_WAIT;

                case "15":
                    return ColorConst.StatusOrderColor.COLOR_WAITAMEND;

                case "13":
                    return ColorConst.StatusOrderColor.COLOR_WAITOPEN;

                case "14":
                    return ColorConst.StatusOrderColor.COLOR_WAITWITHDRAWN;

                case "4":
                    // This works like status "5": ("4", 2, 100) gives PartWithdrawSell, while
                    // ("4", 2, 0) or a side outside 1 and 2 gives Withdraw.
                    if (qtyShareMatch > 0)
                    {
                        switch (side)
                        {
                            case 1: //buy
                                return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.PartWithdrawBuy);

                            case 2: //sell
                                return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.PartWithdrawSell);

                            default:
                                return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.Withdraw);
                        }
                    }
                    else
                    {
                        return ColorTranslator.FromHtml(AppConfig.ConfigColorOrderStatus.Withdraw);
                    }

                default:
                    return ColorConst.StatusOrderColor.COLOR_ERROR;
            }
        }
    }

    /// <summary>
    /// Palette that ApplyColorToControls reads when the mode is COLOR_DARK or one of its aliases.
    /// </summary>
    public class ColorModeDark
    {
        /* for dark modes only */

        public static readonly Color CLR_GENERIC_BACKGROUND = Color.Black;
        public static readonly Color CLR_GENERIC_TEXT = Color.White;
        public static readonly Color CLR_FORM_BACKGROUND = ColorTranslator.FromHtml("#373737");
        public static readonly Color CLR_FORM_TEXT = Color.White;
        public static readonly Color CLR_LABEL_BACKGROUND = Color.Transparent;
        public static readonly Color CLR_LABEL_TEXT = Color.White;
        /// <summary>
        /// Text boxes stay white with black text even in dark mode.
        /// </summary>
        public static readonly Color CLR_TEXTBOX_BACKGROUND = Color.White;
        public static readonly Color CLR_TEXTBOX_TEXT = Color.Black;
        public static readonly Color CLR_COMBOBOX_BACKGROUND = Color.Black;
        public static readonly Color CLR_COMBOBOX_TEXT = Color.White;
        public static readonly Color CLR_GRIDVIEW_BACKGROUND = Color.Black;
        public static readonly Color CLR_GRIDVIEW_TEXT = Color.White;
        public static readonly Color CLR_GRIDVIEW_HEADERTEXT = Color.White;
    }

    /// <summary>
    /// Palette that ApplyColorToControls reads for COLOR_LIGHT and, through the default branch, for
    /// COLOR_DEFAULT and COLOR_DEFAULT_WITH_FONT.
    /// </summary>
    public class ColorModeLight
    {
        /* for light mode only*/

        public static readonly Color CLR_GENERIC_BACKGROUND = Color.White;
        public static readonly Color CLR_GENERIC_TEXT = Color.Black;
        public static readonly Color CLR_FORM_BACKGROUND = Color.LightGray;
        public static readonly Color CLR_FORM_TEXT = Color.Black;
        public static readonly Color CLR_LABEL_BACKGROUND = Color.Transparent;
        public static readonly Color CLR_LABEL_TEXT = Color.Black;
        public static readonly Color CLR_TEXTBOX_BACKGROUND = Color.White;
        public static readonly Color CLR_TEXTBOX_TEXT = Color.Black;
        public static readonly Color CLR_COMBOBOX_BACKGROUND = Color.White;
        public static readonly Color CLR_COMBOBOX_TEXT = Color.Black;
        public static readonly Color CLR_GRIDVIEW_BACKGROUND = Color.WhiteSmoke;
        public static readonly Color CLR_GRIDVIEW_TEXT = Color.Black;
        /// <summary>
        /// The header text stays white here as in dark mode. In light mode it sits on the #545454
        /// column header background that ApplyColorToControls sets.
        /// </summary>
        public static readonly Color CLR_GRIDVIEW_HEADERTEXT = Color.White;
    }
}
