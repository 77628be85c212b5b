/*
 * Adds per-column filtering to a grid. Each header cell in row 0 gets a drop-down filter box that
 * holds the column's iGFilterCriteria, and rows are hidden or shown by testing every cell against
 * its column's criteria. Setting Grid attaches the manager: it creates a box for each column and
 * subscribes to column, edit, header-drawing and tooltip events. Setting it to another grid or
 * null detaches: it unsubscribes, disposes the boxes and shows every row. The criteria live inside
 * the boxes, not in the manager, and are read back through the header cell each time. Criteria can
 * be turned into base64 strings per column, kept as named in-memory presets or written to an XML
 * file, and read back through a binder that refuses types outside a fixed list.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using System.IO;
using EvteRio.Windows.iGridLib;
using System.Xml;
using System.Drawing.Drawing2D;
using System.Runtime.Serialization.Formatters.Binary;
using System.Collections;

namespace EvteRio.Windows.iGridLib.Filtering
{
    [
        System.ComponentModel.DefaultProperty("Grid"),
        System.ComponentModel.DefaultEvent("FilterApplied"),
        System.ComponentModel.ToolboxItem(true),
        System.ComponentModel.Description("AutoFilter add-in for iGrid.NET"),
        System.Drawing.ToolboxBitmap(typeof(iGAutoFilterManager), "ToolBoxIcon.bmp")
    ]

    public partial class iGAutoFilterManager : System.ComponentModel.Component
    {

        /// <summary>
        /// Null while no grid is attached. The public filter methods call CheckAFMAttachedToGrid
        /// first and throw in that state.
        /// </summary>
        private iGrid fGrid;
        private bool fReapplyFilterAfterEditing;
        private bool fKeepAbsentCheckedItems;
        /// <summary>
        /// When false, ReapplyFilter and ClearFilter stop at the first frozen row, so frozen rows
        /// keep their visibility untouched.
        /// </summary>
        private bool fProcessFrozenRows;
        private bool fFilterBoxTitleBar;
        private bool fShowInterfaceTips;
        private iGUIStrings fUIStrings;
        private iGFilterButtonColors fFilterButtonColors;
        private iGFilterBoxColors fFilterBoxColors;
        private Font fFilterBoxFont;
        /// <summary>
        /// Number of rows left visible by the last full pass. It is -1 until ReapplyFilter or
        /// ClearFilter first sets it, and ReapplyFilterToRow adjusts it by one when a single row
        /// changes visibility.
        /// </summary>
        private int fFilteredRowCount;
        /// <summary>
        /// Number of normal rows looked at by the last ReapplyFilter, or -1 before the first call.
        /// </summary>
        private int fProcessedRowCount;
        private AFMNoBorderToolStripRenderer fNoBorderToolStripRenderer;
        /// <summary>
        /// Maps a preset name to a List&lt;string&gt; of serialized criteria, where the position in
        /// the list is the column index.
        /// </summary>
        private System.Collections.Hashtable fSavedFilters;


        /// <summary>
        /// Decides how several custom conditions combine for one cell: And needs all of them to
        /// match, Or needs one.
        /// </summary>
        internal enum iGRuleUnionOperator
        {
            And = 0,
            Or = 1
        }


        /// <summary>
        /// The comparisons a custom condition can make. GetCustomFilterOpText gives each its
        /// display text and CheckCustomFilterForCell evaluates it against a cell.
        /// </summary>
        internal enum iGCustomFilterOperator
        {
            Equals = 0,
            DoesNotEqual = 1,

            GreaterThan = 2,
            GreaterThanOrEqualTo = 3,
            LessThan = 4,
            LessThanOrEqualTo = 5,

            Contains = 6,
            DoesNotContain = 7,
            StartsWith = 8,
            DoesNotStartWith = 9,
            EndsWith = 10,
            DoesNotEndWith = 11
        }


        /// <summary>
        /// One custom rule. FilterParm is the text the user entered and the nullable fields hold
        /// that text read as each type. A null field means the text didn't read as that type, and a
        /// comparison of that type then fails. It must stay serializable because the column string
        /// form is made by BinaryFormatter.
        /// </summary>
        [Serializable()]
        internal class iGCustomFilterCondition
        {
            public iGCustomFilterOperator FilterOp;
            public string FilterParm;
            public long? FilterParmAsLong;
            public decimal? FilterParmAsDecimal;
            public float? FilterParmAsSingle;
            public double? FilterParmAsDouble;
            public DateTime? FilterParmAsDate;
        }


        /// <summary>
        /// A column's whole filter state. Its serialized form is what the indexer, the presets and
        /// the XML file carry, so its field types must stay within the list FilterCriteriaBinder
        /// accepts.
        /// </summary>
        [Serializable()]
        internal class iGFilterCriteria
        {
            /// <summary>
            /// While true the criteria count as empty, whatever the dictionaries and conditions
            /// hold.
            /// </summary>
            public bool SelectAllItems;
            /// <summary>
            /// One dictionary per iGAFMValueType, indexed by the enum value. Keys are cell display
            /// texts, or check status strings for check cells. A cell passes when its key is
            /// present in the dictionary for its own value type.
            /// </summary>
            public SortedDictionary<string, Object>[] SelectedItems;
            public List<iGCustomFilterCondition> CustomFilterConditions;
            public iGRuleUnionOperator CustomFilterOperator;

            public iGFilterCriteria()
            {
                SelectAllItems = true;
                CustomFilterConditions = new List<iGCustomFilterCondition>();
                CustomFilterOperator = iGRuleUnionOperator.And;

                // The enum has five members (0 to 4), so cAFMValueTypesMax is 4 and the array gets
                // five dictionaries.
                SelectedItems = new SortedDictionary<string, Object>[cAFMValueTypesMax + 1];
                for (int i = 0; i <= cAFMValueTypesMax; i++)
                {
                    // The comparer ignores case under the current culture, so "ABC" and "abc" are
                    // the same item. BinaryFormatter writes this comparer out with each
                    // dictionary.
                    SelectedItems[i] = new SortedDictionary<string, Object>(StringComparer.CurrentCultureIgnoreCase);
                }
            }

            /// <summary>
            /// Builds the header tooltip. It lists the checked items after the "in" operator text,
            /// then the custom conditions joined by the union operator. The two parts are joined
            /// with the Or text on a new line, because DoesCellMeetFilter passes a cell that
            /// matches either part.
            /// </summary>
            public string GetToolTipText(iGAutoFilterManager afm)
            {
                iGUIStrings uiStrings = afm.UIStrings;

                // An empty filter shows the "showing all" string and skips building any list.
                if (this.IsEmpty)
                {
                    return uiStrings.FilterToolTip.ShowingAll;
                }

                string items = String.Empty;
                System.Text.StringBuilder itemsSB = new System.Text.StringBuilder();
                bool listTruncated = false;

                foreach (SortedDictionary<string, Object> dict in this.SelectedItems)
                {
                    foreach (KeyValuePair<string, Object> pair in dict)
                    {
                        // The length check comes before each item is appended, so the list can run
                        // past 120 characters by the length of its last item. Once the limit is
                        // reached, "; ..." ends the list and the outer loop stops as well.
                        if (itemsSB.Length >= 120)
                        {
                            itemsSB.Append("; ...");
                            listTruncated = true;
                            break;
                        }

                        if (itemsSB.Length > 0)
                        {
                            itemsSB.Append("; ");
                        }

                        // An empty key stands for blank cells and is shown with the BlankItem
                        // string.
                        if (String.IsNullOrEmpty(pair.Key))
                        {
                            itemsSB.Append(uiStrings.ItemList.BlankItem);
                        }
                        else
                        {
                            itemsSB.Append(pair.Key);
                        }
                    }

                    if (listTruncated)
                    {
                        break;
                    }
                }

                // Example: checked items "A" and "B" give the "in" text followed by "A; B" in
                // quotes.
                if (itemsSB.Length > 0)
                {
                    items = "" +
                        uiStrings.FilterToolTip.OperatorIn + " \"" +
                        itemsSB.ToString() + "\"";
                }

                if (this.CustomFilterConditions.Count > 0)
                {
                    System.Text.StringBuilder customItems = new System.Text.StringBuilder();
                    foreach (iGCustomFilterCondition scondition in this.CustomFilterConditions)
                    {
                        // Every condition after the first is preceded by the And or Or text chosen
                        // by CustomFilterOperator.
                        if (customItems.Length > 0)
                        {
                            customItems.Append(" ");
                            switch (this.CustomFilterOperator)
                            {
                                case iGRuleUnionOperator.And:
                                    customItems.Append(uiStrings.FilterToolTip.OperatorAnd);
                                    break;
                                case iGRuleUnionOperator.Or:
                                    customItems.Append(uiStrings.FilterToolTip.OperatorOr);
                                    break;
                            }
                            customItems.Append(" ");
                        }

                        // False strips the '&' access-key markers from the operator text.
                        customItems.Append(afm.GetCustomFilterOpText(scondition.FilterOp, false));
                        customItems.Append(" \"");
                        customItems.Append(scondition.FilterParm);
                        customItems.Append("\"");
                    }

                    // With no checked items, the tooltip is only the condition list.
                    if (String.IsNullOrEmpty(items))
                    {
                        items = customItems.ToString();
                    }
                    else
                    {
                        items = "" +
                            items + " " + Convert.ToChar(13) + Convert.ToChar(10) + uiStrings.FilterToolTip.OperatorOr;
                        // One condition is appended as is. Several are put in parentheses so that
                        // their own And/Or reads as a group after the Or that joins them to the
                        // item list.
                        if (this.CustomFilterConditions.Count == 1)
                        {
                            items += " " + customItems.ToString();
                        }
                        else
                        {
                            items += " (" + customItems.ToString() + ")";
                        }
                    }
                }

                return items;
            }

            /// <summary>
            /// Empty criteria are skipped by InternalApplyFilterToRow, draw a plain arrow without
            /// the funnel, and serialize to an empty string. They are empty when SelectAllItems is
            /// set, or when no dictionary holds a key and there are no conditions.
            /// </summary>
            public bool IsEmpty
            {
                get
                {
                    if (this.SelectAllItems)
                    {
                        return true;
                    }

                    bool anyChecked = false;
                    foreach (SortedDictionary<string, Object> dict in this.SelectedItems)
                    {
                        if (dict.Count > 0)
                        {
                            anyChecked = true;
                            break;
                        }
                    }

                    if (!anyChecked && this.CustomFilterConditions.Count == 0)
                    {
                        return true;
                    }
                    else
                    {
                        return false;
                    }
                }
            }

        }


        /// <summary>
        /// Each greater/less operator passes one comparison per value type, so
        /// CheckGreaterOrLessCondition can choose by the cell's runtime type without knowing the
        /// operator.
        /// </summary>
        private delegate bool CompareLong(long arg1, long arg2);

        private delegate bool CompareDecimal(decimal arg1, decimal arg2);

        private delegate bool CompareSingle(float arg1, float arg2);

        private delegate bool CompareDouble(double arg1, double arg2);

        private delegate bool CompareDate(DateTime arg1, DateTime arg2);

        private delegate bool CompareString(string arg1, string arg2);


        /// <summary>
        /// Maps an operator to its UIStrings text. An operator outside the enum gets a visible
        /// placeholder.
        /// </summary>
        private string GetCustomFilterOpText(iGCustomFilterOperator filterOp, bool keyboardCue)
        {
            string result;
            switch (filterOp)
            {
                case iGCustomFilterOperator.Equals:
                    result = UIStrings.CustomFilterOperators.Equals;
                    break;
                case iGCustomFilterOperator.DoesNotEqual:
                    result = UIStrings.CustomFilterOperators.DoesNotEqual;
                    break;
                case iGCustomFilterOperator.StartsWith:
                    result = UIStrings.CustomFilterOperators.StartsWith;
                    break;
                case iGCustomFilterOperator.DoesNotStartWith:
                    result = UIStrings.CustomFilterOperators.DoesNotStartWith;
                    break;
                case iGCustomFilterOperator.EndsWith:
                    result = UIStrings.CustomFilterOperators.EndsWith;
                    break;
                case iGCustomFilterOperator.DoesNotEndWith:
                    result = UIStrings.CustomFilterOperators.DoesNotEndWith;
                    break;
                case iGCustomFilterOperator.Contains:
                    result = UIStrings.CustomFilterOperators.Contains;
                    break;
                case iGCustomFilterOperator.DoesNotContain:
                    result = UIStrings.CustomFilterOperators.DoesNotContain;
                    break;
                case iGCustomFilterOperator.GreaterThan:
                    result = UIStrings.CustomFilterOperators.GreaterThan;
                    break;
                case iGCustomFilterOperator.GreaterThanOrEqualTo:
                    result = UIStrings.CustomFilterOperators.GreaterThanOrEqualTo;
                    break;
                case iGCustomFilterOperator.LessThan:
                    result = UIStrings.CustomFilterOperators.LessThan;
                    break;
                case iGCustomFilterOperator.LessThanOrEqualTo:
                    result = UIStrings.CustomFilterOperators.LessThanOrEqualTo;
                    break;
                default:
                    result = "#UNKNOWN OPERATOR#";
                    break;
            }

            // For a text such as "&Equals", dropping the '&' gives "Equals" for tooltips, where no
            // access key applies.
            if (!keyboardCue)
            {
                result = result.Replace("&", String.Empty);
            }

            return result;
        }


        /// <summary>
        /// ColIndex is the first new column and the end index is inclusive. For example, ColIndex 3
        /// with ColCount 2 sets up columns 3 and 4.
        /// </summary>
        private void Grid_ColsAdded(System.Object sender, EvteRio.Windows.iGridLib.iGColSetChangeEventArgs e)
        {
            int endIndex = e.ColIndex + e.ColCount - 1;
            for (int c = e.ColIndex; c <= endIndex; c++)
            {
                SetupGridCol(c);
            }
        }


        /// <summary>
        /// Runs before the columns are removed, while their header cells and boxes can still be
        /// reached and disposed.
        /// </summary>
        private void Grid_ColsRemoving(System.Object sender, EvteRio.Windows.iGridLib.iGColSetChangeEventArgs e)
        {
            int endIndex = e.ColIndex + e.ColCount - 1;
            for (int c = e.ColIndex; c <= endIndex; c++)
            {
                CleanupGridCol(c);
            }
        }


        /// <summary>
        /// Only the grid's current row is re-tested after a commit. The edited row can vanish at
        /// once when it no longer meets the filter.
        /// </summary>
        private void Grid_AfterCommitEdit(System.Object sender, EvteRio.Windows.iGridLib.iGAfterCommitEditEventArgs e)
        {
            if (fReapplyFilterAfterEditing)
            {
                ReapplyFilterToRow(fGrid.CurRow);
            }
        }


        /// <summary>
        /// Only header row 0 carries filter boxes, so tooltips for other header rows are left to
        /// the grid.
        /// </summary>
        private void Grid_RequestColHdrElemControlToolTipText(System.Object sender, EvteRio.Windows.iGridLib.iGRequestElemControlToolTipTextEventArgs e)
        {
            if (e.RowIndex == 0)
            {
                e.Text = this.GetColFilterCriteria(e.ColIndex).GetToolTipText(this);
            }
        }


        /// <summary>
        /// Replaces the default combo button drawing in header row 0. It draws a vertical gradient,
        /// a down arrow, and a funnel beside a smaller arrow while the column's filter is active.
        /// </summary>
        private void Grid_CustomDrawColHdrComboButton(System.Object sender, EvteRio.Windows.iGridLib.iGCustomDrawComboButtonEventArgs e)
        {
            if (e.RowIndex > 0)
            {
                return;
            }

            e.DoDefault = false;

            Rectangle r = e.Bounds;
            // A zero-sized button draws nothing, and a gradient brush can't be built over an empty
            // rectangle. DoDefault is already false here, so the grid draws nothing either.
            if (r.Width <= 0 || r.Height <= 0)
            {
                return;
            }

            iGFilterCriteria criteria = GetColFilterCriteria(e.ColIndex);

            // Foreground color
            Color clrForeEnd = fFilterButtonColors.ForeColor;
            // Each gradient runs from a lighter shade down to the set color. LighterColor lifts
            // every channel into the range 161 to 255.
            Color clrForeStart = LighterColor(clrForeEnd);

            // Background color
            Color clrBackEnd;
            // Focused and hot (under the mouse) buttons use the hot background color.
            if (e.State == iGControlState.Focused || e.State == iGControlState.Hot)
            {
                clrBackEnd = fFilterButtonColors.BackColorHot;
            }
            else
            {
                clrBackEnd = fFilterButtonColors.BackColor;
            }
            Color clrBackStart = LighterColor(clrBackEnd);

            // The smoothing mode and clip are changed for this drawing only and restored at the
            // end, because the Graphics object belongs to the grid's paint pass.
            SmoothingMode sm = e.Graphics.SmoothingMode;
            e.Graphics.SmoothingMode = SmoothingMode.Default;
            e.Graphics.SetClip(r);

            using (System.Drawing.Drawing2D.LinearGradientBrush brushBack = new System.Drawing.Drawing2D.LinearGradientBrush(r, clrBackEnd, clrBackStart, System.Drawing.Drawing2D.LinearGradientMode.Vertical))
            {
                e.Graphics.FillRectangle(brushBack, r);
            }

            // Create arrowhead (triangle).
            Point arrowCenter = new Point(r.X + r.Width / 2, r.Y + r.Height / 2 + 3);
            // Example for a 16x16 button at (0,0): the center is (8,11) and the triangle is (5,7),
            // (8,11), (12,7). With a filter active, the half size drops to 2 and the center moves
            // to (5,14), giving (3,11), (5,14), (8,11). This leaves room for the funnel on the
            // right.
            int arrowHalfSize = 3;
            if (!criteria.IsEmpty)
            {
                arrowHalfSize = 2;
                arrowCenter.Offset(-3, 3);
            }
            // The top edge sits one pixel above the half size and the right point one pixel
            // further out, so the triangle spans an even pixel width around the center.
            Point arrowTop = new Point(arrowCenter.X - arrowHalfSize, arrowCenter.Y - arrowHalfSize - 1);
            Point arrowRight = new Point(arrowCenter.X + arrowHalfSize + 1, arrowTop.Y);
            using (LinearGradientBrush brushArrow = new LinearGradientBrush(arrowTop, new Point(arrowRight.X, arrowCenter.Y), clrForeStart, clrForeEnd))
            {
                e.Graphics.FillPolygon(brushArrow, new Point[] { arrowTop, arrowCenter, arrowRight }, FillMode.Winding);
            }

            // Same 16x16 button: the funnel runs from (6,5) to (15,5) across the top, narrows at
            // (12,8), goes down a stem to (12,13), along to (9,13) and back up to (9,8).
            if (!criteria.IsEmpty)
            {
                // Create funnel shape.
                Point leftHLinesTop = new Point(r.X + r.Width / 2 - 2, r.Y + r.Height / 2 - 3);
                Point rightHLinesTop = new Point(leftHLinesTop.X + 9, leftHLinesTop.Y);
                Point leftHLinesRightBend = new Point(rightHLinesTop.X - 3, rightHLinesTop.Y + 3);
                Point rightHLinesRightBend = new Point(leftHLinesRightBend.X, leftHLinesRightBend.Y + 5);
                Point leftHLinesBottom = new Point(rightHLinesRightBend.X - 3, rightHLinesRightBend.Y);
                Point rightHLinesBend = new Point(leftHLinesBottom.X, leftHLinesBottom.Y - 5);

                Point[] listPoly = new Point[]
                {
                    leftHLinesTop, rightHLinesTop,
                    leftHLinesRightBend, rightHLinesRightBend,
                    leftHLinesBottom, rightHLinesBend
                };

                using (LinearGradientBrush brushList = new LinearGradientBrush(leftHLinesTop, new Point(rightHLinesTop.X, rightHLinesRightBend.Y), clrForeStart, clrForeEnd))
                {
                    e.Graphics.FillPolygon(brushList, listPoly, FillMode.Winding);
                }
            }

            // Width and height are reduced by one because DrawRectangle paints the pixels on its
            // right and bottom edges, so the frame stays inside the clipped bounds.
            e.Graphics.DrawRectangle(new Pen(clrForeStart), r.X, r.Y, r.Width - 1, r.Height - 1);
            e.Graphics.SmoothingMode = sm;
            e.Graphics.ResetClip();
        }


        /// <summary>
        /// Maps 0..255 onto roughly 161..255 on a log curve. 0 gives ln 2 × 232 ≈ 160.8, rounded to
        /// 161. 128 gives about 212.8, rounded to 213. 255 gives ln 3 × 232 ≈ 254.9, rounded to
        /// 255. The result never exceeds a byte.
        /// </summary>
        private static byte LighterColorComponent(byte intensity)
        {
            return Convert.ToByte(Math.Log(2 + intensity / 255d) * 232);
        }

        /// <summary>
        /// Alpha is dropped, so the lighter color is always opaque.
        /// </summary>
        private static Color LighterColor(Color clr)
        {
            return Color.FromArgb(
                LighterColorComponent(clr.R),
                LighterColorComponent(clr.G),
                LighterColorComponent(clr.B)
            );
        }


        /// <summary>
        /// Highest iGAFMValueType value, used to size SelectedItems in every criteria object.
        /// </summary>
        private static int cAFMValueTypesMax = Enum.GetValues(typeof(iGAFMValueType)).Length - 1;


        /// <summary>
        /// The counts start at -1 to mean "not filtered yet". FilterBoxColors must exist before
        /// RecreateToolStripRenderer, which reads its ToolStripColorTable.
        /// </summary>
        public iGAutoFilterManager()
        {
            fReapplyFilterAfterEditing = false;
            fKeepAbsentCheckedItems = true;
            this.fProcessFrozenRows = false;
            fFilterBoxTitleBar = true;
            this.fShowInterfaceTips = false;
            fFilterBoxFont = PropertyDefaults.cFilterBoxFont;
            fFilteredRowCount = -1;
            fProcessedRowCount = -1;
            fSavedFilters = new System.Collections.Hashtable();

            this.fUIStrings = new iGUIStrings(this);
            fFilterButtonColors = new iGFilterButtonColors();
            fFilterBoxColors = new iGFilterBoxColors(this);
            this.RecreateToolStripRenderer();
        }


        /// <summary>
        /// The manager keeps no list of its own: the header cell's DropDownControl is the only
        /// store of each column's box, and through it of the criteria.
        /// </summary>
        private iGDropDownFilterBox GetColDropDownFilterBox(int colIndex)
        {
            return (iGDropDownFilterBox)fGrid.Header.Cells[0, colIndex].DropDownControl;
        }

        private void SetColDropDownFilterBox(int colIndex, ref iGDropDownFilterBox dropDownFilterBox)
        {
            fGrid.Header.Cells[0, colIndex].DropDownControl = dropDownFilterBox;
        }

        /// <summary>
        /// False when CreateColAutoFilter suppressed the box, or before the column was set up.
        /// </summary>
        internal bool IsColAutoFilterCreated(int colIndex)
        {
            return (GetColDropDownFilterBox(colIndex) != null);
        }


        /// <summary>
        /// Returns null for a column without a filter box. Callers that filter rows treat null like
        /// empty criteria.
        /// </summary>
        internal iGFilterCriteria GetColFilterCriteria(int colIndex)
        {
            iGDropDownFilterBox dropDownFilterBox = GetColDropDownFilterBox(colIndex);

            if (dropDownFilterBox == null)
            {
                return null;
            }
            else
            {
                return dropDownFilterBox.FilterCriteria;
            }
        }

        /// <summary>
        /// A column without a box silently ignores the new criteria.
        /// </summary>
        private void SetColFilterCriteria(int colIndex, iGFilterCriteria filterCriteria)
        {
            iGDropDownFilterBox dropDownFilterBox = GetColDropDownFilterBox(colIndex);
            if (dropDownFilterBox != null)
            {
                GetColDropDownFilterBox(colIndex).FilterCriteria = filterCriteria;
            }
        }


        /// <summary>
        /// A column's criteria as a string, compiled under the name ColFilterAsStringInternal
        /// instead of Item. Reading gives an empty string for no box or empty criteria, otherwise
        /// BinaryFormatter bytes in base64.
        /// </summary>
        [System.Runtime.CompilerServices.IndexerName("ColFilterAsStringInternal")]
        internal string this[int index]
        {
            get
            {
                iGFilterCriteria colCriteria = GetColFilterCriteria(index);
                if (colCriteria == null || colCriteria.IsEmpty)
                {
                    return string.Empty;
                }

                BinaryFormatter rulesFormatter = new BinaryFormatter();
                MemoryStream mStream = new MemoryStream();

                rulesFormatter.Serialize(mStream, colCriteria);
                string serializedCriteria = Convert.ToBase64String(mStream.GetBuffer());
                return serializedCriteria;
            }
            set
            {
                iGFilterCriteria colCriteria;

                // An empty or null string resets the column to fresh criteria that show
                // everything.
                if (String.IsNullOrEmpty(value))
                {
                    colCriteria = new iGFilterCriteria();
                }
                else
                {
                    BinaryFormatter rulesFormatter = new BinaryFormatter();
                    // The binder resolves every type named in the data and refuses any it doesn't
                    // list.
                    rulesFormatter.Binder = new FilterCriteriaBinder();
                    MemoryStream mStream = new MemoryStream(Convert.FromBase64String(value));

                    colCriteria = (iGFilterCriteria)rulesFormatter.Deserialize(mStream);
                }

                // Only the stored criteria change; rows keep their visibility until ReapplyFilter
                // runs, as the restore methods do.
                SetColFilterCriteria(index, colCriteria);
            }
        }


        /// <summary>
        /// A CreateColAutoFilter handler may set DoDefault to false. The column then gets no box,
        /// so it can never be filtered and draws no filter button of this manager.
        /// </summary>
        private void SetupGridCol(int colIndex)
        {
            // generate event
            iGCreateColAutoFilterEventArgs as_args = new iGCreateColAutoFilterEventArgs(colIndex);
            this.OnCreateColAutoFilter(as_args);
            if (as_args.DoDefault)
            {
                iGDropDownFilterBox newFilterBox = new iGDropDownFilterBox(fGrid, colIndex, this);
                SetColDropDownFilterBox(colIndex, ref newFilterBox);
            }
        }


        /// <summary>
        /// The box is disposed before the cell reference is cleared, so no disposed control stays
        /// attached to the header.
        /// </summary>
        private void CleanupGridCol(int colIndex)
        {
            iGDropDownFilterBox dropDownFilterBox = GetColDropDownFilterBox(colIndex);
            if (dropDownFilterBox != null)
            {
                dropDownFilterBox.Dispose();
            }
            iGDropDownFilterBox nullGlobal = null;
            SetColDropDownFilterBox(colIndex, ref nullGlobal);
        }


        /// <summary>
        /// Boxes for the columns that already exist are made inside one BeginUpdate/EndUpdate pair
        /// to avoid repainting per column. The events are hooked afterwards, so ColsAdded only sees
        /// later columns.
        /// </summary>
        private void Attach()
        {
            fGrid.BeginUpdate();
            foreach (iGCol grdCol in fGrid.Cols)
            {
                this.SetupGridCol(grdCol.Index);
            }
            fGrid.EndUpdate();

            fGrid.ColsAdded += this.Grid_ColsAdded;
            fGrid.ColsRemoving += this.Grid_ColsRemoving;
            fGrid.AfterCommitEdit += this.Grid_AfterCommitEdit;
            fGrid.CustomDrawColHdrComboButton += this.Grid_CustomDrawColHdrComboButton;
            fGrid.RequestColHdrElemControlToolTipText += this.Grid_RequestColHdrElemControlToolTipText;
        }


        /// <summary>
        /// Unhooks first so that cleaning up doesn't trigger the manager's own handlers. Filtering
        /// works only by hiding rows, so every row is then made visible again, frozen and
        /// non-normal rows included.
        /// </summary>
        private void Detach()
        {
            fGrid.ColsAdded -= this.Grid_ColsAdded;
            fGrid.ColsRemoving -= this.Grid_ColsRemoving;
            fGrid.AfterCommitEdit -= this.Grid_AfterCommitEdit;
            fGrid.CustomDrawColHdrComboButton -= this.Grid_CustomDrawColHdrComboButton;
            fGrid.RequestColHdrElemControlToolTipText -= this.Grid_RequestColHdrElemControlToolTipText;

            fGrid.BeginUpdate();
            foreach (iGCol grdCol in fGrid.Cols)
            {
                this.CleanupGridCol(grdCol.Index);
            }
            foreach (iGRow grdRow in fGrid.Rows)
            {
                // make sure all hidden rows are shown
                grdRow.Visible = true;
            }
            fGrid.EndUpdate();
        }


        /// <summary>
        /// Guards the public API; every method that touches fGrid calls this first.
        /// </summary>
        private void CheckAFMAttachedToGrid()
        {
            if (fGrid == null)
            {
                throw new NullReferenceException("The AutoFilterManager isn't attached to a grid.");
            }
        }


        /// <summary>
        /// Builds a tool strip renderer over the current FilterBoxColors table. A table that
        /// changes later is only picked up by calling this again.
        /// </summary>
        internal void RecreateToolStripRenderer()
        {
            fNoBorderToolStripRenderer = new AFMNoBorderToolStripRenderer(this.FilterBoxColors.ToolStripColorTable);
        }


        /// <summary>
        /// Turns a check cell's value into one of the three UIStrings check labels, which are the
        /// keys of the Check dictionary.
        /// </summary>
        private string GetCheckBoxStatusStr(iGCell cell)
        {
            string result = this.fUIStrings.ItemList.CheckBoxUnchecked;

            CheckState state;

            if (cell.Value is bool)
            {
                if (Convert.ToBoolean(cell.Value))
                {
                    result = this.fUIStrings.ItemList.CheckBoxChecked;
                }
                else
                {
                    result = this.fUIStrings.ItemList.CheckBoxUnchecked;
                }
            }
            else if (cell.Value is CheckState)
            {
                // An indeterminate value in a cell without the ThreeState flag is treated as
                // checked.
                state = (CheckState)cell.Value;
                if (state == CheckState.Indeterminate && (cell.EffectiveTypeFlags & iGCellTypeFlags.ThreeState) == 0)
                {
                    state = CheckState.Checked;
                }
                switch (state)
                {
                    case CheckState.Checked:
                        result = this.fUIStrings.ItemList.CheckBoxChecked;
                        break;
                    case CheckState.Unchecked:
                        result = this.fUIStrings.ItemList.CheckBoxUnchecked;
                        break;
                    case CheckState.Indeterminate:
                        result = this.fUIStrings.ItemList.CheckBoxIndeterminate;
                        break;
                }
            }
            else
            {
                double dblValue = 0;
                try
                {
                    dblValue = Convert.ToDouble(cell.Value);
                    if (dblValue == 0)
                    {
                        result = this.fUIStrings.ItemList.CheckBoxUnchecked;
                    }
                    else if (dblValue == 2 && (cell.EffectiveTypeFlags & iGCellTypeFlags.ThreeState) == iGCellTypeFlags.ThreeState)
                    {
                        result = this.fUIStrings.ItemList.CheckBoxIndeterminate;
                    }
                    else
                    {
                        result = this.fUIStrings.ItemList.CheckBoxChecked;
                    }
                }
                catch (Exception ex)
                {
                    result = this.fUIStrings.ItemList.CheckBoxChecked;
                }
            }

            return result;
        }


        /// <summary>
        /// The integer values index SelectedItems, so adding a member also adds a dictionary to
        /// every criteria object.
        /// </summary>
        private enum iGAFMValueType
        {
            Check = 0,
            Text = 1,
            Number = 2,
            Date = 3,
            Icon = 4
        }

        /// <summary>
        /// Every built-in numeric type maps to Number and DateTime to Date. Anything else, null
        /// included, maps to Text. Check is chosen by DoesCellMeetFilter from the cell type, never
        /// from here.
        /// </summary>
        private iGAFMValueType GetCellValueAFMType(object val)
        {
            if (val is Int32 || val is Int64 || val is Single || val is Double || val is Byte || val is SByte || val is Int16 || val is UInt16 || val is UInt32 || val is UInt64 || val is decimal)
            {
                return iGAFMValueType.Number;
            }
            else if (val is DateTime)
            {
                return iGAFMValueType.Date;
            }
            else
            {
                return iGAFMValueType.Text;
            }
        }


        /// <summary>
        /// Names which group of settings CheckApplyFilterBoxSettings pushes to the boxes that
        /// already exist.
        /// </summary>
        internal enum FilterBoxSettings
        {
            MainColors,
            ToolStripColors,
            Font,
            UIStrings,
            FilterBoxStyle
        }


        /// <summary>
        /// Boxes created later pick up the current settings when they are built, so only existing
        /// boxes are updated here. With no grid there is nothing to update.
        /// </summary>
        internal void CheckApplyFilterBoxSettings(FilterBoxSettings settings)
        {
            if (fGrid == null)
            {
                return;
            }

            foreach (iGCol grdCol in fGrid.Cols)
            {
                iGDropDownFilterBox dropDownFilterBox = this.GetColDropDownFilterBox(grdCol.Index);
                if (dropDownFilterBox != null)
                {
                    // apply changes only for already created filter boxes
                    // for new filter boxes will be applied on creation
                    switch (settings)
                    {
                        case FilterBoxSettings.MainColors:
                            dropDownFilterBox.ApplyMainColorSettings();
                            break;
                        case FilterBoxSettings.ToolStripColors:
                            dropDownFilterBox.ApplyToolStripColorSettings();
                            break;
                        case FilterBoxSettings.Font:
                            dropDownFilterBox.ApplyFontSettingsAndAutoSize();
                            break;
                        case FilterBoxSettings.UIStrings:
                            dropDownFilterBox.ApplyUIStrings();
                            break;
                    }
                }
            }
        }


        /// <summary>
        /// Opens a column's filter box by starting an edit of its header cell in row 0, which drops
        /// down the control set there.
        /// </summary>
        internal void ShowFilterBox(int colIndex)
        {
            fGrid.RequestEditColHdr(0, colIndex);
        }


        [System.ComponentModel.Category("Action"), System.ComponentModel.Description("Occurs when the target grid is filtered.")]
        public event iGFilterAppliedEventHandler FilterApplied;

        /// <summary>
        /// Called by RaiseFilterAppliedEvent after every full or single-row filter pass.
        /// </summary>
        protected virtual void OnFilterApplied(iGFilterAppliedEventArgs e)
        {
            if (FilterApplied != null)
            {
                FilterApplied(this, e);
            }
        }

        /// <summary>
        /// Hands over the counts as they are now; after ClearFilter both equal the processed count.
        /// </summary>
        private void RaiseFilterAppliedEvent()
        {
            iGFilterAppliedEventArgs e = new iGFilterAppliedEventArgs(fFilteredRowCount, fProcessedRowCount);
            this.OnFilterApplied(e);
        }


        [System.ComponentModel.Category("Action"), System.ComponentModel.Description("Occurs when the filter box is closed.")]
        public event EventHandler FilterBoxClosed;

        protected virtual void OnFilterBoxClosed(EventArgs e)
        {
            if (FilterBoxClosed != null)
            {
                FilterBoxClosed(this, e);
            }
        }


        [System.ComponentModel.Category("Setup"), System.ComponentModel.Description("Occurs when AutoFilterManager is about to create the filter button for a column.")]
        public event iGCreateColAutoFilterEventHandler CreateColAutoFilter;

        /// <summary>
        /// Called from SetupGridCol before a box is made, so handlers can veto it for the column.
        /// </summary>
        protected virtual void OnCreateColAutoFilter(iGCreateColAutoFilterEventArgs e)
        {
            if (CreateColAutoFilter != null)
            {
                CreateColAutoFilter(this, e);
            }
        }


        [
            System.ComponentModel.TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0"),
            System.ComponentModel.Category("User Interface"),
            System.ComponentModel.Localizable(true),
            System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            System.ComponentModel.Description("Standard strings used in the user interface.")
        ]

        public iGUIStrings UIStrings
        {
            get
            {
                return fUIStrings;
            }
        }


        /// <summary>
        /// The designer finds ShouldSerializeX and ResetX methods by name. These two decide whether
        /// UIStrings is written to designer code and how it is reset to defaults.
        /// </summary>
        private bool ShouldSerializeUIStrings()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize((Object)this.UIStrings);
        }


        private void ResetUIStrings()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset((Object)this.UIStrings);
        }


        [
            System.ComponentModel.Category("User Interface"),
            System.ComponentModel.DefaultValue(false),
            System.ComponentModel.Description("The tooltips for filter box controls should be displayed by default.")
        ]

        public bool ShowInterfaceTips
        {
            get
            {
                return fShowInterfaceTips;
            }
            set
            {
                fShowInterfaceTips = value;
            }
        }


        /// <summary>
        /// Target grid. Assigning the same grid again does nothing.
        /// </summary>
        [
            System.ComponentModel.Category("Grid"),
            System.ComponentModel.DefaultValue(typeof(iGrid), null),
            System.ComponentModel.Description("Target grid.")
        ]

        public iGrid Grid
        {
            get
            {
                return fGrid;
            }
            // The old grid is detached, which shows all its rows and disposes its boxes, before
            // the new one is attached. Assigning null only detaches.
            set
            {
                if (fGrid == value)
                {
                    return;
                }

                if (fGrid != null)
                {
                    this.Detach();
                }
                fGrid = value;
                if (fGrid != null)
                {
                    this.Attach();
                }
            }
        }


        [
            System.ComponentModel.Category("Appearance"),
            System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            System.ComponentModel.TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0"),
            System.ComponentModel.Description("The colors used to draw filter buttons.")
        ]

        public iGFilterButtonColors FilterButtonColors
        {
            get
            {
                return fFilterButtonColors;
            }
        }


        private bool ShouldSerializeFilterButtonColors()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize((Object)this.FilterButtonColors);
        }


        private void ResetFilterButtonColors()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset((Object)this.FilterButtonColors);
        }


        [
            System.ComponentModel.Category("Appearance"),
            System.ComponentModel.Description("The font of the filter box.")
        ]

        public Font FilterBoxFont
        {
            get
            {
                return fFilterBoxFont;
            }
            // A new font is applied to existing boxes at once, and they resize to fit it.
            set
            {
                fFilterBoxFont = value;
                this.CheckApplyFilterBoxSettings(FilterBoxSettings.Font);
            }
        }


        /// <summary>
        /// The font is compared by reference with the default font object, so only a different
        /// instance is written out by the designer.
        /// </summary>
        private bool ShouldSerializeFilterBoxFont()
        {
            return (this.fFilterBoxFont != PropertyDefaults.cFilterBoxFont);
        }


        private void ResetFilterBoxFont()
        {
            this.fFilterBoxFont = PropertyDefaults.cFilterBoxFont;
        }


        [
            System.ComponentModel.Category("Appearance"),
            System.ComponentModel.DesignerSerializationVisibility(DesignerSerializationVisibility.Content),
            System.ComponentModel.TypeConverter("EvteRio.Windows.iGridLib.Design.iGExpandableTypeConverter, EvteRio.Windows.iGridLib.iGrid.Design.v4.6, Version=4.6.0.0"),
            System.ComponentModel.Description("The colors used to draw filter box.")
        ]

        public iGFilterBoxColors FilterBoxColors
        {
            get
            {
                return fFilterBoxColors;
            }
        }


        private bool ShouldSerializeFilterBoxColors()
        {
            return iGInternalInfrastructure.iGSerializeManager.ShouldSerialize((Object)this.FilterBoxColors);
        }


        private void ResetFilterBoxColors()
        {
            iGInternalInfrastructure.iGSerializeManager.Reset((Object)this.FilterBoxColors);
        }


        [
            System.ComponentModel.Category("Behavior"),
            System.ComponentModel.Description("Filter is automatically applied after a cell has been edited."),
            System.ComponentModel.DefaultValue(false)
        ]

        public bool ReapplyFilterAfterEditing
        {
            get
            {
                return fReapplyFilterAfterEditing;
            }
            // Takes effect on the next committed edit; nothing is re-filtered when the flag
            // changes.
            set
            {
                fReapplyFilterAfterEditing = value;
            }
        }


        [
            System.ComponentModel.Category("Behavior"),
            System.ComponentModel.DefaultValue(true),
            System.ComponentModel.Description("Items checked in a filter box earlier are always displayed even if the column doesn't contain them now.")
        ]

        public bool KeepAbsentCheckedItems
        {
            get
            {
                return fKeepAbsentCheckedItems;
            }
            set
            {
                fKeepAbsentCheckedItems = value;
            }
        }


        [
            System.ComponentModel.Category("Behavior"),
            System.ComponentModel.DefaultValue(false),
            System.ComponentModel.Description("Frozen rows in target grid are processed by autofilter.")
        ]

        public bool ProcessFrozenRows
        {
            get
            {
                return fProcessFrozenRows;
            }
            // Takes effect on the next ReapplyFilter or ClearFilter.
            set
            {
                fProcessFrozenRows = value;
            }
        }


        [
            System.ComponentModel.Category("Filter Box Style"),
            System.ComponentModel.Description("The filter box has a title bar with caption and close button like a normal window."),
            System.ComponentModel.DefaultValue(true)
        ]

        public bool FilterBoxTitleBar
        {
            get
            {
                return fFilterBoxTitleBar;
            }
            // Also asks existing boxes to refresh their style.
            set
            {
                fFilterBoxTitleBar = value;
                this.CheckApplyFilterBoxSettings(FilterBoxSettings.FilterBoxStyle);
            }
        }


        [System.ComponentModel.Browsable(false)]
        public int FilteredRowCount
        {
            // -1 until the first ReapplyFilter or ClearFilter.
            get
            {
                return fFilteredRowCount;
            }
        }


        [System.ComponentModel.Browsable(false)]
        public int ProcessedRowCount
        {
            get
            {
                return fProcessedRowCount;
            }
        }


        /// <summary>
        /// Each call returns a new wrapper bound to this manager and the column index. The key
        /// overload looks the column up in the grid first.
        /// </summary>
        public iGColAutoFilter ColAutoFilter(int index)
        {
            CheckAFMAttachedToGrid();
            return new iGColAutoFilter(this, index);
        }

        public iGColAutoFilter ColAutoFilter(string key)
        {
            CheckAFMAttachedToGrid();
            return new iGColAutoFilter(this, fGrid.Cols[key].Index);
        }

        public iGColAutoFilter ColAutoFilter(iGCol col)
        {
            CheckAFMAttachedToGrid();
            return new iGColAutoFilter(this, col.Index);
        }


        /// <summary>
        /// Re-tests every normal row and recounts from zero. The pass runs from the last row up
        /// because frozen rows sit at the top, and reaching the first frozen index can end the
        /// loop. Example: 10 rows with 2 frozen and ProcessFrozenRows false test rows 9 down to 2,
        /// so 8 rows are processed.
        /// </summary>
        public void ReapplyFilter()
        {
            CheckAFMAttachedToGrid();

            fGrid.BeginUpdate();

            fFilteredRowCount = 0;
            fProcessedRowCount = 0;

            for (int r = fGrid.Rows.Count - 1; r >= 0; r--)
            {
                if (!fProcessFrozenRows)
                {
                    if (r < fGrid.FrozenArea.RowCount)
                    {
                        break;
                    }
                }

                iGRow grdRow = fGrid.Rows[r];
                // Only normal rows are filtered and counted, so group rows are left for Group() to
                // rebuild.
                if (grdRow.Type == iGRowType.Normal)
                {
                    this.InternalApplyFilterToRow(grdRow);
                    if (grdRow.Visible)
                    {
                        fFilteredRowCount++;
                    }

                    fProcessedRowCount++;
                }
            }

            // With grouping on, the groups are rebuilt so that group rows match the new set of
            // visible rows.
            if (fGrid.GroupObject.Count > 0)
            {
                // refresh grouped rows
                fGrid.Group();
            }

            fGrid.EndUpdate();

            RaiseFilterAppliedEvent();
        }


        /// <summary>
        /// Re-tests one row and moves FilteredRowCount by one only if its visibility flipped.
        /// ProcessedRowCount is left unchanged, and the event is raised on every call, even with no
        /// change.
        /// </summary>
        public void ReapplyFilterToRow(int index)
        {
            CheckAFMAttachedToGrid();
            ReapplyFilterToRow(fGrid.Rows[index]);
        }

        public void ReapplyFilterToRow(string key)
        {
            CheckAFMAttachedToGrid();
            ReapplyFilterToRow(fGrid.Rows[key]);
        }

        public void ReapplyFilterToRow(iGRow row)
        {
            CheckAFMAttachedToGrid();

            bool wasVisible = row.Visible;
            this.InternalApplyFilterToRow(row);
            if (wasVisible && !row.Visible)
            {
                fFilteredRowCount--;
            }
            else if (!wasVisible && row.Visible)
            {
                fFilteredRowCount++;
            }

            RaiseFilterAppliedEvent();
        }


        /// <summary>
        /// A row stays visible only if it passes the filter of every column that has non-empty
        /// criteria. The first failing column ends the loop.
        /// </summary>
        private void InternalApplyFilterToRow(iGRow row)
        {
            bool visibility = true;

            foreach (iGCol grdCol in fGrid.Cols)
            {
                iGFilterCriteria criteria = GetColFilterCriteria(grdCol.Index);
                if (criteria != null && !criteria.IsEmpty)
                {
                    if (!this.DoesCellMeetFilter(row.Index, grdCol.Index, criteria))
                    {
                        visibility = false;
                        break;
                    }
                }
            }

            row.Visible = visibility;
        }


        /// <summary>
        /// Text cells look up their display text in the dictionary for their value's type. For
        /// example, a number 5 shown as "5.00" is looked up as "5.00" in the Number dictionary.
        /// Failing that, they pass if the custom conditions pass. Check cells pass when their check
        /// status label is selected. Any other cell type fails every non-empty filter, so its row
        /// is hidden.
        /// </summary>
        private bool DoesCellMeetFilter(int rowIndex, int colIndex, iGFilterCriteria filterCriteria)
        {
            iGCell cell = fGrid.Cells[rowIndex, colIndex];

            switch (cell.EffectiveType)
            {
                case iGCellType.Text:
                    if (filterCriteria.SelectedItems[(int)GetCellValueAFMType(cell.Value)].ContainsKey(cell.Text))
                    {
                        return true;
                    }
                    else if (filterCriteria.CustomFilterConditions.Count > 0)
                    {
                        bool conditionsMet;
                        // With And, all conditions must pass and the first failure stops. With Or,
                        // the first pass stops. An unknown operator counts as not met.
                        switch (filterCriteria.CustomFilterOperator)
                        {
                            case iGRuleUnionOperator.Or:
                                conditionsMet = false;
                                foreach (iGCustomFilterCondition fc in filterCriteria.CustomFilterConditions)
                                {
                                    if (this.CheckCustomFilterForCell(cell, fc))
                                    {
                                        conditionsMet = true;
                                        break;
                                    }
                                }
                                break;
                            case iGRuleUnionOperator.And:
                                conditionsMet = true;
                                foreach (iGCustomFilterCondition fc in filterCriteria.CustomFilterConditions)
                                {
                                    if (!this.CheckCustomFilterForCell(cell, fc))
                                    {
                                        conditionsMet = false;
                                        break;
                                    }
                                }
                                break;
                            default:
                                conditionsMet = false;
                                break;
                        }
                        if (conditionsMet)
                        {
                            return true;
                        }
                    }
                    return false;

                case iGCellType.Check:
                    return filterCriteria.SelectedItems[(int)iGAFMValueType.Check].ContainsKey(this.GetCheckBoxStatusStr(cell));

                default:
                    return false;
            }
        }


        /// <summary>
        /// Tests one condition. The text operators work on the displayed text without case under
        /// the current culture. Equals and DoesNotEqual compare dates by value when the cell holds
        /// a DateTime, and otherwise compare text without case.
        /// </summary>
        private bool CheckCustomFilterForCell(iGCell cell, iGCustomFilterCondition condition)
        {
            switch (condition.FilterOp)
            {
                case iGCustomFilterOperator.Contains:
                    return !(cell.Text.IndexOf(condition.FilterParm, StringComparison.CurrentCultureIgnoreCase) == -1);

                case iGCustomFilterOperator.DoesNotContain:
                    return (cell.Text.IndexOf(condition.FilterParm, StringComparison.CurrentCultureIgnoreCase) == -1);

                case iGCustomFilterOperator.StartsWith:
                    return (cell.Text.StartsWith(condition.FilterParm, StringComparison.CurrentCultureIgnoreCase));

                case iGCustomFilterOperator.DoesNotStartWith:
                    return !(cell.Text.StartsWith(condition.FilterParm, StringComparison.CurrentCultureIgnoreCase));

                case iGCustomFilterOperator.EndsWith:
                    return (cell.Text.EndsWith(condition.FilterParm, StringComparison.CurrentCultureIgnoreCase));

                case iGCustomFilterOperator.DoesNotEndWith:
                    return !(cell.Text.EndsWith(condition.FilterParm, StringComparison.CurrentCultureIgnoreCase));

                case iGCustomFilterOperator.Equals:
                    if (this.GetCellValueAFMType(cell.Value) == iGAFMValueType.Date)
                    {
                        // If the entered text didn't read as a date, both Equals and DoesNotEqual
                        // return false for date cells.
                        return condition.FilterParmAsDate.HasValue && (DateTime.Compare(Convert.ToDateTime(cell.Value), condition.FilterParmAsDate.Value) == 0);
                    }
                    else
                    {
                        return (String.Compare(cell.Text, condition.FilterParm, true) == 0);
                    }

                case iGCustomFilterOperator.DoesNotEqual:
                    if (this.GetCellValueAFMType(cell.Value) == iGAFMValueType.Date)
                    {
                        return condition.FilterParmAsDate.HasValue && (DateTime.Compare(Convert.ToDateTime(cell.Value), condition.FilterParmAsDate.Value) != 0);
                    }
                    else
                    {
                        return !(String.Compare(cell.Text, condition.FilterParm, true) == 0);
                    }

                case iGCustomFilterOperator.GreaterThan:
                    return CheckGreaterOrLessCondition(cell, condition,
                        ((arg1, arg2) => arg1 > arg2), ((arg1, arg2) => decimal.Compare(arg1, arg2) > 0),
                        ((arg1, arg2) => arg1 > arg2), ((arg1, arg2) => arg1 > arg2),
                        ((arg1, arg2) => DateTime.Compare(arg1, arg2) > 0), ((arg1, arg2) => String.Compare(arg1, arg2, true) > 0));

                case iGCustomFilterOperator.GreaterThanOrEqualTo:
                    return CheckGreaterOrLessCondition(cell, condition,
                        ((arg1, arg2) => arg1 >= arg2), ((arg1, arg2) => decimal.Compare(arg1, arg2) >= 0),
                        ((arg1, arg2) => arg1 >= arg2), ((arg1, arg2) => arg1 >= arg2),
                        ((arg1, arg2) => DateTime.Compare(arg1, arg2) >= 0), ((arg1, arg2) => String.Compare(arg1, arg2, true) >= 0));

                case iGCustomFilterOperator.LessThan:
                    return CheckGreaterOrLessCondition(cell, condition,
                        ((arg1, arg2) => arg1 < arg2), ((arg1, arg2) => decimal.Compare(arg1, arg2) < 0),
                        ((arg1, arg2) => arg1 < arg2), ((arg1, arg2) => arg1 < arg2),
                        ((arg1, arg2) => DateTime.Compare(arg1, arg2) < 0), ((arg1, arg2) => String.Compare(arg1, arg2, true) < 0));

                case iGCustomFilterOperator.LessThanOrEqualTo:
                    return CheckGreaterOrLessCondition(cell, condition,
                        ((arg1, arg2) => arg1 <= arg2), ((arg1, arg2) => decimal.Compare(arg1, arg2) <= 0),
                        ((arg1, arg2) => arg1 <= arg2), ((arg1, arg2) => arg1 <= arg2),
                        ((arg1, arg2) => DateTime.Compare(arg1, arg2) <= 0), ((arg1, arg2) => String.Compare(arg1, arg2, true) <= 0));

                default:
                    return false;
            }
        }

        /// <summary>
        /// Chooses the comparison by the runtime type of the cell value. Integer types up to UInt32
        /// fit in a long; UInt64 can exceed a long and goes through decimal. A missing parsed
        /// parameter of that type makes the test fail. Anything else, null included, compares
        /// display texts without case. Example: int 7 against FilterParmAsLong 10 with GreaterThan
        /// is false, while the texts "7" and "10" would compare as greater.
        /// </summary>
        private bool CheckGreaterOrLessCondition(iGCell cell, iGCustomFilterCondition condition,
            CompareLong funcCompLong, CompareDecimal funcCompDecimal, CompareSingle funcCompSingle, CompareDouble funcCompDouble,
            CompareDate funcCompDate, CompareString funcCompString)
        {
            object value = cell.Value;
            if (value is Int32 || value is Int64 || value is Byte || value is SByte || value is Int16 || value is UInt16 || value is UInt32)
            {
                return (condition.FilterParmAsLong.HasValue && funcCompLong(Convert.ToInt64(value), condition.FilterParmAsLong.Value));
            }

            if (value is decimal || value is UInt64)
            {
                return (condition.FilterParmAsDecimal.HasValue && funcCompDecimal(Convert.ToDecimal(value), condition.FilterParmAsDecimal.Value));
            }

            if (value is Single)
            {
                return (condition.FilterParmAsSingle.HasValue && funcCompSingle(Convert.ToSingle(value), condition.FilterParmAsSingle.Value));
            }

            if (value is Double)
            {
                return (condition.FilterParmAsDouble.HasValue && funcCompDouble(Convert.ToDouble(value), condition.FilterParmAsDouble.Value));
            }

            if (value is DateTime)
            {
                return (condition.FilterParmAsDate.HasValue && funcCompDate(Convert.ToDateTime(value), condition.FilterParmAsDate.Value));
            }

            return funcCompString(cell.Text, condition.FilterParm);
        }


        /// <summary>
        /// Gives every column fresh criteria and shows the rows under the same frozen-row rule as
        /// ReapplyFilter, without testing them. FilteredRowCount is copied from the last processed
        /// count, which is -1 if nothing was filtered yet.
        /// </summary>
        public void ClearFilter()
        {
            CheckAFMAttachedToGrid();

            fGrid.BeginUpdate();

            foreach (iGCol grdCol in fGrid.Cols)
            {
                SetColFilterCriteria(grdCol.Index, new iGFilterCriteria());
            }

            for (int r = fGrid.Rows.Count - 1; r >= 0; r--)
            {
                if (!fProcessFrozenRows)
                {
                    if (r < fGrid.FrozenArea.RowCount)
                    {
                        break;
                    }
                }

                iGRow grdRow = fGrid.Rows[r];
                if (grdRow.Type == iGRowType.Normal)
                {
                    grdRow.Visible = true;
                }
            }

            fFilteredRowCount = fProcessedRowCount;
            if (fGrid.GroupObject.Count > 0)
            {
                fGrid.Group();
            }

            fGrid.EndUpdate();

            RaiseFilterAppliedEvent();
        }


        /// <summary>
        /// Stores one string per column in column order; empty strings stand for unfiltered
        /// columns. A name already in use is overwritten.
        /// </summary>
        public void SaveFilterToMemory(string presetName)
        {
            CheckAFMAttachedToGrid();

            List<string> colfilters = new List<string>();
            foreach (iGCol grdCol in fGrid.Cols)
            {
                colfilters.Add(this[grdCol.Index]);
            }
            fSavedFilters[presetName] = colfilters;
        }

        /// <summary>
        /// Entry i of the preset goes to column i, so the grid must have no more columns than the
        /// preset had. The filter is then reapplied.
        /// </summary>
        public void RestoreFilterFromMemory(string presetName)
        {
            CheckAFMAttachedToGrid();

            List<string> colfilters = (List<string>)fSavedFilters[presetName];
            foreach (iGCol grdCol in fGrid.Cols)
            {
                this[grdCol.Index] = colfilters[grdCol.Index];
            }
            this.ReapplyFilter();
        }


        /// <summary>
        /// Writes a root AutoFilter element with signature and version attributes, and one Column
        /// element per column. Each holds the index attribute and the base64 criteria, empty for
        /// columns without a filter.
        /// </summary>
        public void SaveFilterToFile(string fileName)
        {
            CheckAFMAttachedToGrid();

            XmlTextWriter xtw = new XmlTextWriter(fileName, System.Text.Encoding.UTF8);
            xtw.WriteStartDocument(true);
            xtw.Formatting = Formatting.Indented;
            xtw.Indentation = 2;

            xtw.WriteStartElement("AutoFilter");
            xtw.WriteAttributeString("signature", "iGrid.NET.AutoFilter");
            xtw.WriteAttributeString("version", "1.0");

            foreach (iGCol grdCol in fGrid.Cols)
            {
                xtw.WriteStartElement("Column");
                xtw.WriteAttributeString("index", grdCol.Index.ToString());
                xtw.WriteString(this[grdCol.Index]);
                xtw.WriteEndElement();
            }

            xtw.WriteEndDocument();
            xtw.Close();
        }


        /// <summary>
        /// Sets each column named by an index attribute; columns not in the file keep their current
        /// criteria. Any exception, from the file, the XML, the index or the deserializer, is shown
        /// in a message box instead of thrown. Columns set before the failure stay set, but the
        /// filter is not reapplied.
        /// </summary>
        public void RestoreFilterFromFile(string fileName)
        {
            CheckAFMAttachedToGrid();

            try
            {
                XmlDocument xdoc = new XmlDocument();
                // A null resolver stops the XmlDocument from fetching external resources such as
                // DTDs while loading.
                xdoc.XmlResolver = null;

                using (FileStream fs = new FileStream(fileName, FileMode.Open, FileAccess.Read))
                {
                    xdoc.Load(fs);
                }

                XmlNodeList xncolList = xdoc.GetElementsByTagName("Column");

                foreach (XmlNode xnCol in xncolList)
                {
                    int colIndex = Int32.Parse(xnCol.Attributes["index"].InnerText);
                    this[colIndex] = xnCol.InnerText;
                }

                this.ReapplyFilter();
            }
            catch (Exception ex)
            {
                MessageBox.Show(this.UIStrings.Dialogs.AutoFilterFileLoadError +
                    SpecialChars.CRLF + SpecialChars.CRLF + ex.Message, this.UIStrings.Dialogs.MessageBoxCaption,
                    MessageBoxButtons.OK, MessageBoxIcon.Error);
            }
        }


        /// <summary>
        /// BinaryFormatter calls this for each type named in the stream. Any type the list doesn't
        /// cover ends deserialization with a SerializationException.
        /// </summary>
        private sealed class FilterCriteriaBinder : System.Runtime.Serialization.SerializationBinder
        {
            private static readonly string[] cAllowedTypeNames = new string[]
            {
                "System.Nullable`1",
                "System.Collections.Generic.List`1",
                "System.Collections.Generic.KeyValuePair`2",
                "System.Collections.Generic.SortedDictionary`2",
                "System.Collections.Generic.SortedDictionary`2+KeyValuePairComparer",
                "System.Collections.Generic.TreeSet`1",
                "System.Globalization.SortVersion"
            };

            /// <summary>
            /// The type is resolved without throwing, so a name that doesn't resolve is reported
            /// through the same exception as a refused one.
            /// </summary>
            public override Type BindToType(string assemblyName, string typeName)
            {
                Type type = Type.GetType(typeName + ", " + assemblyName, false);
                if (type == null || !IsAllowed(type))
                {
                    throw new System.Runtime.Serialization.SerializationException("Unexpected type in filter data: " + typeName);
                }
                return type;
            }

            /// <summary>
            /// Arrays are checked by element type. Generic types are checked by their definition
            /// and then every argument. For example, SortedDictionary&lt;string,Object&gt;[] passes
            /// because SortedDictionary`2, string and object pass, and long? passes through
            /// Nullable`1.
            /// </summary>
            private static bool IsAllowed(Type type)
            {
                if (type.IsArray)
                {
                    return IsAllowed(type.GetElementType());
                }
                if (type.IsGenericType)
                {
                    if (Array.IndexOf(cAllowedTypeNames, type.GetGenericTypeDefinition().FullName) < 0)
                    {
                        return false;
                    }
                    foreach (Type arg in type.GetGenericArguments())
                    {
                        if (!IsAllowed(arg))
                        {
                            return false;
                        }
                    }
                    return true;
                }
                // StringComparer subclasses, CompareInfo and SortVersion are needed because each
                // SelectedItems dictionary is written together with its culture comparer. Only
                // comparer types from the same assembly as StringComparer are accepted.
                return type.IsPrimitive || type.IsEnum ||
                    type == typeof(object) || type == typeof(string) || type == typeof(decimal) ||
                    type == typeof(DateTime) || type == typeof(Guid) ||
                    type == typeof(iGFilterCriteria) || type == typeof(iGCustomFilterCondition) ||
                    type == typeof(System.Globalization.CompareInfo) ||
                    (typeof(StringComparer).IsAssignableFrom(type) && type.Assembly == typeof(StringComparer).Assembly) ||
                    Array.IndexOf(cAllowedTypeNames, type.FullName) >= 0;
            }
        }


        /// <summary>
        /// A professional renderer that skips the tool strip border when the strip sits inside
        /// another control.
        /// </summary>
        private class AFMNoBorderToolStripRenderer : System.Windows.Forms.ToolStripProfessionalRenderer
        {
            // No table means the standard professional colors (Mono keeps a null table and fails on it).
            public AFMNoBorderToolStripRenderer(System.Windows.Forms.ProfessionalColorTable professionalColorTable)
                : base(professionalColorTable ?? new System.Windows.Forms.ProfessionalColorTable())
            {
            }

            protected override void OnRenderToolStripBorder(ToolStripRenderEventArgs e)
            {
                // Only a tool strip without a Control parent gets the standard border drawing.
                if (!(e.ToolStrip.Parent is System.Windows.Forms.Control))
                {
                    base.OnRenderToolStripBorder(e);
                }
            }
        }

    }

}
