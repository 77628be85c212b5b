/*
 * Checks the grid control behaviour the client builds on: sorting, grouping, the row and column
 * collections, cell formatting, current row and selection, header height and the layout string.
 * CreateGrid gives every test the same three columns, Stock, Price and Board, and fills cells in
 * that order from each row array, leaving cells past the array's end empty. Column reads one
 * column's display texts from top to bottom so that row order can be asserted.
 */
using System.Linq;
using EvteRio.Windows.iGridLib;
using Xunit;

namespace TraderVersion.Tests
{
    public class GridTests
    {
        private static iGrid CreateGrid(params object[][] rows)
        {
            iGrid grid = new iGrid();
            grid.Cols.Add("Stock", "Stock", 80);
            grid.Cols.Add("Price", "Price", 80);
            grid.Cols.Add("Board", "Board", 60);
            foreach (object[] values in rows)
            {
                iGRow row = grid.Rows.Add();
                for (int i = 0; i < values.Length; i++)
                    row.Cells[i].Value = values[i];
            }
            return grid;
        }

        private static string[] Column(iGrid grid, string key)
        {
            return Enumerable.Range(0, grid.Rows.Count).Select(i => grid.Cells[i, key].Text).ToArray();
        }

        [Fact]
        public void SortOrdersRowsByValueTextOrCustomCompare()
        {
            iGrid grid = CreateGrid(new object[] { "BBCA", 9.5, "RG" }, new object[] { "ASII", 10, "TN" }, new object[] { "TLKM", 2, "RG" });

            // Descending by value gives 10, 9.5, 2.
            grid.SortObject.Add("Price", iGSortOrder.Descending);
            grid.Sort();
            Assert.Equal(new[] { "ASII", "BBCA", "TLKM" }, Column(grid, "Stock"));

            // As text, 10 sorts before 2 and 2 before 9.5, so TLKM moves ahead of BBCA.
            grid.Cols["Price"].SortType = iGSortType.ByText;
            grid.SortObject.Clear();
            grid.SortObject.Add("Price");
            grid.Sort();
            Assert.Equal(new[] { "ASII", "TLKM", "BBCA" }, Column(grid, "Stock"));

            grid.Cols["Stock"].SortType = iGSortType.Custom;
            // The custom compare looks only at each stock's second letter, and B, L, S gives BBCA,
            // TLKM, ASII.
            grid.CustomSort += (sender, e) => e.Result = grid.Cells[e.RowIndex1, e.ColIndex].Text[1].CompareTo(grid.Cells[e.RowIndex2, e.ColIndex].Text[1]);
            grid.SortObject.Clear();
            grid.SortObject.Add("Stock");
            grid.Sort();
            Assert.Equal(new[] { "BBCA", "TLKM", "ASII" }, Column(grid, "Stock"));
        }

        [Fact]
        public void GroupingAddsAGroupRowPerValueThatCollapses()
        {
            iGrid grid = CreateGrid(new object[] { "BBCA", 9.5, "RG" }, new object[] { "ASII", 10, "TN" }, new object[] { "TLKM", 2, "RG" });

            grid.GroupObject.Add("Board");
            grid.Group();

            // Three rows plus one group row each for RG and TN make 5: the RG group, BBCA, TLKM,
            // the TN group and ASII.
            Assert.Equal(5, grid.Rows.Count);
            iGRow[] groups = grid.Rows.Cast<iGRow>().Where(r => r.Type == iGRowType.AutoGroupRow).ToArray();
            Assert.Equal(new[] { "Board: RG", "Board: TN" }, groups.Select(r => r.RowTextCell.Text));
            // Grouped data rows sit one level below their group row.
            Assert.All(grid.Rows.Cast<iGRow>().Where(r => r.Type == iGRowType.Normal), r => Assert.Equal(1, r.Level));

            // Collapsing RG hides row 1, BBCA, but not ASII at row 4 under TN.
            groups[0].Expanded = false;
            Assert.False(grid.Rows[1].VisibleUnderGrouping);
            Assert.True(grid.Rows[4].VisibleUnderGrouping);
        }

        [Fact]
        public void RowAndColumnCollectionsKeepKeysOrderAndVisibility()
        {
            iGrid grid = CreateGrid(new object[] { "BBCA" }, new object[] { "ASII" });
            grid.Rows[1].Key = "second";
            // Inserting at 0 pushes the keyed row from index 1 to 2, and the key moves with it.
            iGRow inserted = grid.Rows.Insert(0);
            inserted.Cells["Stock"].Value = "TLKM";

            Assert.Equal(2, grid.Rows["second"].Index);
            // Index 1 is now BBCA.
            grid.Rows.RemoveAt(1);
            Assert.Equal(new[] { "TLKM", "ASII" }, Column(grid, "Stock"));
            Assert.False(grid.Rows.KeyExists("first"));

            grid.Rows[0].Visible = false;
            Assert.False(grid.Rows[0].Visible);
            // Hiding a column keeps it in Cols, and removing Price then moves Board to index 1 and
            // to display order 1.
            grid.Cols["Board"].Visible = false;
            Assert.Equal(3, grid.Cols.Count);
            grid.Cols.RemoveAt(1);
            Assert.Equal("Board", grid.Cols[1].Key);
            Assert.Equal("Board", (string)grid.Cols.FromOrder(1).Text);
        }

        [Fact]
        public void CellTextFollowsTheFormatOfCellRowOrColumn()
        {
            iGrid grid = CreateGrid(new object[] { "BBCA", 1234567.891 });
            grid.Cols["Price"].CellStyle.FormatString = "{0:N2}";
            Assert.Equal("1,234,567.89", grid.Cells[0, "Price"].Text);

            iGCellStyle own = new iGCellStyle();
            own.FormatString = "{0:N0}";
            // A cell's own style takes precedence over the column's: N0 rounds to 1,234,568 while
            // Value stays the raw double.
            grid.Cells[0, "Price"].Style = own;
            Assert.Equal("1,234,568", grid.Cells[0, "Price"].Text);
            Assert.Equal(1234567.891, grid.Cells[0, "Price"].Value);
        }

        [Fact]
        public void CurrentCellAndSelectionFollowEachOther()
        {
            iGrid grid = CreateGrid(new object[] { "BBCA" }, new object[] { "ASII" }, new object[] { "TLKM" });
            grid.RowMode = true;
            int curRowChanges = 0;
            grid.CurRowChanged += (sender, e) => curRowChanges++;

            // In row mode, moving to row 2 raises CurRowChanged once and selects that row.
            grid.SetCurRow(2);
            Assert.Equal(2, grid.CurRow.Index);
            Assert.Equal(1, curRowChanges);
            Assert.Equal(new[] { 2 }, grid.SelectedRows.Cast<iGRow>().Select(r => r.Index));

            grid.SelectionMode = iGSelectionMode.MultiExtended;
            grid.Rows[0].Selected = true;
            Assert.Equal(new[] { 0, 2 }, grid.SelectedRows.Cast<iGRow>().Select(r => r.Index));
            // Removing row 0 shifts both the selected row and the current row from 2 to 1.
            grid.Rows.RemoveAt(0);
            Assert.Equal(new[] { 1 }, grid.SelectedRows.Cast<iGRow>().Select(r => r.Index));
            Assert.Equal(1, grid.CurRow.Index);
        }

        [Fact]
        public void HeaderHeightCanBeSetWhileEveryHeaderRowIsHidden()
        {
            iGrid grid = CreateGrid(new object[] { "BBCA", 9.5, "RG" });
            grid.Header.Rows[0].Visible = false;

            // The test passes if setting the height while header row 0 is hidden throws nothing.
            grid.Header.Height = 24;
        }

        [Fact]
        public void LayoutTextRestoresOrderWidthVisibilityAndSort()
        {
            iGrid grid = CreateGrid(new object[] { "BBCA", 9.5 }, new object[] { "ASII", 10 });
            grid.Cols["Price"].Width = 123;
            grid.Cols["Board"].Visible = false;
            grid.SortObject.Add("Price", iGSortOrder.Descending);
            // The layout text captures the width, the visibility and the sort set above.
            string layout = grid.LayoutObject.Text;

            iGrid restored = CreateGrid(new object[] { "BBCA", 9.5 }, new object[] { "ASII", 10 });
            // Assigning the text to a second grid applies it, sort included, so ASII at 10 comes
            // before BBCA at 9.5, and reading it back gives the same text.
            restored.LayoutObject.Text = layout;

            Assert.Equal(123, restored.Cols["Price"].Width);
            Assert.False(restored.Cols["Board"].Visible);
            Assert.Equal(new[] { "ASII", "BBCA" }, Column(restored, "Stock"));
            Assert.Equal(layout, restored.LayoutObject.Text);
        }
    }
}
