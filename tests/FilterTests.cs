/*
 * Exercises the grid's auto-filter add-on through the same controls a user touches.
 * CreateFilteredGrid builds a five-row grid with text, board, number and date columns and attaches
 * a filter manager. The nested FilterBox opens one column's filter box and reaches its item list,
 * condition grid, tool strips, search box and combo box by their position among the box's child
 * controls. Each test reads the result as the Stock texts of the rows left visible, so the asserts
 * list stocks in row order.
 */
using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Filtering;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The auto-filter add-on on a grid, driven through its filter boxes as a user does. The add-on
    /// shows a message box at every 7th opening of a filter box in a process, so these tests open
    /// five boxes in all.
    /// </summary>
    public class FilterTests
    {
        private static iGAutoFilterManager CreateFilteredGrid()
        {
            iGrid grid = new iGrid();
            grid.Cols.Add("Stock", "Stock", 80);
            grid.Cols.Add("Board", "Board", 60);
            grid.Cols.Add("Price", "Price", 60);
            // The Listed column holds DateTime values and shows them as yyyy-MM-dd text.
            grid.Cols.Add("Listed", "Listed", 90).CellStyle.FormatString = "{0:yyyy-MM-dd}";
            // UNVR has no board, which the filter box lists as (Blank), and the prices and dates
            // feed the number and date conditions.
            object[][] rows =
            {
                new object[] { "ASII", "RG", 6.25, new DateTime(1990, 4, 4) },
                new object[] { "BBCA", "TN", 9.5, new DateTime(2000, 5, 31) },
                new object[] { "BBNI", "RG", 12.0, new DateTime(1996, 11, 25) },
                new object[] { "TLKM", "NG", 3.0, new DateTime(1995, 11, 14) },
                new object[] { "UNVR", null, 45.0, new DateTime(1982, 1, 16) },
            };
            foreach (object[] values in rows)
            {
                iGRow row = grid.Rows.Add();
                for (int i = 0; i < values.Length; i++)
                    row.Cells[i].Value = values[i];
            }
            iGAutoFilterManager filter = new iGAutoFilterManager();
            filter.Grid = grid;
            return filter;
        }

        private static string[] Visible(iGrid grid)
        {
            // Rows hidden by the filter drop out, so the visible Stock texts, in row order, are
            // the filter's result.
            return grid.Rows.Cast<iGRow>().Where(r => r.Visible).Select(r => r.Cells["Stock"].Text).ToArray();
        }

        /// <summary>
        /// The filter box of a column, opened as from the header's filter button.
        /// </summary>
        private sealed class FilterBox
        {
            private readonly Control fBox;

            public FilterBox(iGAutoFilterManager filter, string colKey)
            {
                iGrid grid = filter.Grid;
                // ShowFilterBox opens the box as the header's filter button would. The box control
                // is then fetched from the header cell's drop-down, and the assert checks that it
                // is the one on screen.
                filter.ColAutoFilter(colKey).ShowFilterBox();
                fBox = grid.Header.Cells[0, grid.Cols[colKey].Index].DropDownControl.GetDropDownControl(grid, null, null);
                Assert.True(IsOpen);
            }

            /// <summary>
            /// The box counts as open while its host is visible; Ok and ClearGridFilter expect it
            /// to be closed afterwards.
            /// </summary>
            private bool IsOpen { get { return fBox.Parent != null && fBox.Parent.Visible; } }

            /// <summary>
            /// The item list is the first child grid and the condition list is the last, so both
            /// depend on the order of the box's children.
            /// </summary>
            private iGrid ItemList { get { return fBox.Controls.OfType<iGrid>().First(); } }

            private iGrid Conditions { get { return fBox.Controls.OfType<iGrid>().Last(); } }

            private ToolStrip MainStrip { get { return fBox.Controls.OfType<ToolStrip>().First(); } }

            public string[] Items
            {
                // Row 0 is (Select All) and is skipped. Column 1 holds the item text, and rows
                // hidden by a search are left out.
                get { return ItemList.Rows.Cast<iGRow>().Where(r => r.Index > 0 && r.Visible).Select(r => r.Cells[1].Text).ToArray(); }
            }

            public string[] Ticked
            {
                // Column 0 holds each item's check box value as a bool.
                get { return ItemList.Rows.Cast<iGRow>().Where(r => r.Index > 0 && r.Visible && (bool)r.Cells[0].Value).Select(r => r.Cells[1].Text).ToArray(); }
            }

            /// <summary>
            /// A click on an item's check box (on "(Select All)" when item is null).
            /// </summary>
            public void Click(string item)
            {
                iGrid list = ItemList;
                // A null item means row 0, and any other item must match exactly one listed text
                // or Single throws.
                int row = item == null ? 0 : list.Rows.Cast<iGRow>().Single(r => r.Index > 0 && r.Cells[1].Text == item).Index;
                // The protected OnCellClick is invoked on the check box cell in column 0, with
                // that cell's bounds, as a mouse click would raise it.
                typeof(iGrid).GetMethod("OnCellClick", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(list, new object[] { new iGCellClickEventArgs(row, 0, list.Cells[row, 0].Bounds, Keys.None, iGElemControl.None) });
            }

            public void Search(string text)
            {
                // The box has exactly one text box, its search field, and setting its Text narrows
                // the list the way typing does.
                fBox.Controls.OfType<TextBox>().Single().Text = text;
            }

            /// <summary>
            /// Picks an operator from More Filters and types its parameter into the new condition.
            /// </summary>
            public void AddCondition(string op, string parameter)
            {
                // Item 1 of the main strip is the More Filters drop-down. The click opens its
                // menu, and the operator is found by its Tag's text, such as GreaterThan.
                ToolStripDropDownButton moreFilters = (ToolStripDropDownButton)MainStrip.Items[1];
                moreFilters.PerformClick();
                ToolStripItem item = moreFilters.DropDownItems.Cast<ToolStripItem>().Single(i => i.Tag != null && i.Tag.ToString() == op);
                // the operator menu acts on its ItemClicked event, which a mouse click raises
                typeof(ToolStrip).GetMethod("OnItemClicked", BindingFlags.Instance | BindingFlags.NonPublic)
                    .Invoke(moreFilters.DropDown, new object[] { new ToolStripItemClickedEventArgs(item) });
                // The chosen operator adds a condition as the last row of the condition grid, and
                // its parameter is typed next.
                TypeParameter(Conditions.Rows.Count - 1, parameter);
            }

            /// <summary>
            /// Gives a condition another operator, as its operator cell's menu does, and another
            /// parameter.
            /// </summary>
            public void ChangeCondition(int row, string op, string parameter)
            {
                ToolStripDropDownButton moreFilters = (ToolStripDropDownButton)MainStrip.Items[1];
                // The operator cell in column 0 takes the menu item's Tag object itself rather
                // than its text.
                Conditions.Cells[row, 0].Value = moreFilters.DropDownItems.Cast<ToolStripItem>().Single(i => i.Tag != null && i.Tag.ToString() == op).Tag;
                TypeParameter(row, parameter);
            }

            private void TypeParameter(int row, string parameter)
            {
                iGrid conditions = Conditions;
                // An editor already open on this row is reused. Otherwise any edit in progress is
                // committed and a new edit is started on the row's parameter cell in column 1.
                TextBox editor = conditions.Controls.OfType<TextBox>().FirstOrDefault(t => t.Visible);
                if (editor == null || conditions.CurCell.RowIndex != row)
                {
                    conditions.CommitEditCurCell();
                    conditions.SetCurCell(row, 1);
                    conditions.RequestEditCurCell();
                    editor = conditions.Controls.OfType<TextBox>().First(t => t.Visible);
                }
                editor.Text = parameter;
                // Committing after setting the text stores the parameter in the cell.
                conditions.CommitEditCurCell();
            }

            /// <summary>
            /// "Also show items if at least one condition below is true".
            /// </summary>
            public void MatchAnyCondition()
            {
                fBox.Controls.OfType<ComboBox>().Single().SelectedIndex = 1;
            }

            public void Apply()
            {
                // The last tool strip holds the box's buttons: item 0 applies the filter and keeps
                // the box open, and item 2 is Ok and closes it.
                fBox.Controls.OfType<ToolStrip>().Last().Items[0].PerformClick();
            }

            public void Ok()
            {
                fBox.Controls.OfType<ToolStrip>().Last().Items[2].PerformClick();
                Assert.False(IsOpen);
            }

            public void ClearGridFilter()
            {
                ((ToolStripDropDownButton)MainStrip.Items[0]).DropDownItems[1].PerformClick();
                Assert.False(IsOpen);
            }
        }

        [Fact]
        public void FilterBoxListsTicksAndSearchesValuesAndSavedFiltersComeBack()
        {
            iGAutoFilterManager filter = CreateFilteredGrid();
            iGrid grid = filter.Grid;

            FilterBox board = new FilterBox(filter, "Board");
            // The items come sorted with (Blank) first for the null board, and all of them start
            // ticked.
            Assert.Equal(new[] { "(Blank)", "NG", "RG", "TN" }, board.Items);
            Assert.Equal(board.Items, board.Ticked);
            // Unticking RG and (Blank) leaves only the NG and TN rows: BBCA with TN and TLKM with
            // NG.
            board.Click("RG");
            board.Click("(Blank)");
            board.Ok();
            Assert.Equal(new[] { "BBCA", "TLKM" }, Visible(grid));
            // FilteredRowCount equals the visible count here, 2 of 5.
            Assert.Equal(2, filter.FilteredRowCount);

            // another column lists only the values of the rows the other filters leave
            FilterBox stock = new FilterBox(filter, "Stock");
            Assert.Equal(new[] { "BBCA", "TLKM" }, stock.Items);
            // The search ignores case, so tl lists TLKM.
            stock.Search("tl");
            Assert.Equal(new[] { "TLKM" }, stock.Items);
            // Ok after a search keeps only the items the search left listed.
            stock.Ok();
            Assert.Equal(new[] { "TLKM" }, Visible(grid));

            // saved filters: in memory, in a file and as a column's string on another grid
            string file = Path.GetTempFileName();
            // Two named snapshots of the same state hold both filters at once, while the Board
            // filter alone is taken as a Base64 string.
            filter.SaveFilterToMemory("tlkm");
            filter.SaveFilterToFile(file);
            string boardFilter = filter.ColAutoFilter("Board").FilterAsBase64String;
            filter.ClearFilter();
            Assert.Equal(5, Visible(grid).Length);
            filter.RestoreFilterFromMemory("tlkm");
            Assert.Equal(new[] { "TLKM" }, Visible(grid));
            filter.ClearFilter();
            filter.RestoreFilterFromFile(file);
            File.Delete(file);
            Assert.Equal(new[] { "TLKM" }, Visible(grid));
            // A new grid given only the Board string gets back the board filter without the Stock
            // one, so BBCA and TLKM show.
            iGAutoFilterManager copy = CreateFilteredGrid();
            copy.ColAutoFilter("Board").FilterAsBase64String = boardFilter;
            copy.ReapplyFilter();
            Assert.Equal(new[] { "BBCA", "TLKM" }, Visible(copy.Grid));

            // a ticked value no row holds any more stays listed as absent
            grid.Cells[3, "Board"].Value = "RG";
            board = new FilterBox(filter, "Board");
            Assert.Equal(new[] { "NG (absent)", "RG", "TN (absent)" }, board.Items);
            Assert.Equal(new[] { "NG (absent)", "TN (absent)" }, board.Ticked);
            board.ClearGridFilter();
            Assert.Equal(5, Visible(grid).Length);
        }

        [Fact]
        public void EachCustomConditionOperatorSelectsItsRows()
        {
            iGAutoFilterManager filter = CreateFilteredGrid();
            iGrid grid = filter.Grid;

            // numbers compare as numbers, the text operators work on the cell text
            FilterBox price = new FilterBox(filter, "Price");
            // Adding a condition leaves no item ticked.
            price.AddCondition("GreaterThan", "10");
            Assert.Empty(price.Ticked);
            price.Apply();
            // The prices are 6.25, 9.5, 12, 3 and 45 for ASII through UNVR, so above 10 leaves
            // BBNI and UNVR.
            Assert.Equal(new[] { "BBNI", "UNVR" }, Visible(grid));
            // The text operators see 12.0 as 12, so Contains 5 matches 6.25, 9.5 and 45, and
            // EndsWith .5 matches only 9.5.
            var cases = new[]
            {
                Tuple.Create("GreaterThanOrEqualTo", "9.5", new[] { "BBCA", "BBNI", "UNVR" }),
                Tuple.Create("LessThan", "9.5", new[] { "ASII", "TLKM" }),
                Tuple.Create("LessThanOrEqualTo", "6.25", new[] { "ASII", "TLKM" }),
                Tuple.Create("Equals", "12", new[] { "BBNI" }),
                Tuple.Create("DoesNotEqual", "12", new[] { "ASII", "BBCA", "TLKM", "UNVR" }),
                Tuple.Create("Contains", "5", new[] { "ASII", "BBCA", "UNVR" }),
                Tuple.Create("DoesNotContain", "5", new[] { "BBNI", "TLKM" }),
                Tuple.Create("StartsWith", "4", new[] { "UNVR" }),
                Tuple.Create("DoesNotStartWith", "4", new[] { "ASII", "BBCA", "BBNI", "TLKM" }),
                Tuple.Create("EndsWith", ".5", new[] { "BBCA" }),
                Tuple.Create("DoesNotEndWith", ".5", new[] { "ASII", "BBNI", "TLKM", "UNVR" }),
            };
            foreach (var c in cases)
            {
                // Each case rewrites the single condition in row 0 and applies it while the box
                // stays open.
                price.ChangeCondition(0, c.Item1, c.Item2);
                price.Apply();
                // The failure message names the case and the rows that were seen.
                Assert.True(c.Item3.SequenceEqual(Visible(grid)), c.Item1 + " " + c.Item2 + ": " + string.Join(",", Visible(grid)));
            }

            // two conditions: all true, then at least one true
            price.ChangeCondition(0, "GreaterThan", "40");
            // Above 40 and below 4 together match nothing, and switching to any condition gives
            // TLKM at 3 and UNVR at 45.
            price.AddCondition("LessThan", "4");
            price.Apply();
            Assert.Empty(Visible(grid));
            price.MatchAnyCondition();
            // Ok applies the any-condition choice as it closes the box.
            price.Ok();
            Assert.Equal(new[] { "TLKM", "UNVR" }, Visible(grid));
            // The price filter is cleared so that only the date filter decides below.
            filter.ClearFilter();

            // dates compare as dates
            FilterBox listed = new FilterBox(filter, "Listed");
            // The date is typed in the current culture's short format. After 1995-11-14 leaves
            // BBCA (2000) and BBNI (1996), while TLKM, listed on that same day, is excluded.
            listed.AddCondition("GreaterThan", new DateTime(1995, 11, 14).ToString("d"));
            listed.Ok();
            Assert.Equal(new[] { "BBCA", "BBNI" }, Visible(grid));
        }
    }
}
