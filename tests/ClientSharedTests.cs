/*
 * Checks two parts of the client that both app types share: the column chooser that a right press
 * on a grid header opens, and the saved login settings. The header press is raised by calling the
 * grid's protected handler through reflection, so no window has to be shown. The settings test
 * writes through Settings.Default, reads the values back through a new Settings instance, and then
 * resets them so later tests start from the defaults.
 */
using System.Drawing;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using SyreFen.Properties;
using TraderVersion.Code.Utililty.ColumnSelector;
using Xunit;

// Windows Forms and GDI+ under Mono are not thread-safe: test classes that make controls must not
// run side by side, so every test runs in turn.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace TraderVersion.Tests
{
    public class ClientSharedTests
    {
        /// <summary>
        /// Invokes the non-public OnColHdrMouseDown with a normal-kind header press at point (5, 5)
        /// and the given button, which is the event ColumnSelector acts on.
        /// </summary>
        private static void PressHeader(iGrid grid, MouseButtons button)
        {
            // The grid raises this for a press on a column header.
            typeof(iGrid).GetMethod("OnColHdrMouseDown", BindingFlags.NonPublic | BindingFlags.Instance).Invoke(grid, new object[]
            {
                new iGColHdrMouseDownEventArgs(0, 0, iGColHdrKind.Normal, button, Rectangle.Empty, new Point(5, 5), Keys.None, iGElemControl.None)
            });
        }

        [Fact]
        public void ColumnSelectorHidesAndShowsTheColumnClickedInTheHeaderMenu()
        {
            using (iGrid grid = new iGrid())
            {
                grid.Cols.Add("Stock", "Stock", 80);
                grid.Cols.Add("Price", "Price", 80);
                grid.Cols.Add("Board", "", 60);
                ColumnSelector selector = new ColumnSelector(grid);

                PressHeader(grid, MouseButtons.Left);
                // A left press must leave the menu empty, because only the right button fills it.
                Assert.Empty(selector.fMenu.Items);

                PressHeader(grid, MouseButtons.Right);
                // Only items tagged with an iGCol stand for columns. The third column is added
                // with an empty second argument, yet its item still reads Board.
                ToolStripMenuItem[] items = selector.fMenu.Items.OfType<ToolStripMenuItem>().Where(i => i.Tag is iGCol).ToArray();
                Assert.Equal(new[] { "Stock", "Price", "Board" }, items.Select(i => i.Text));
                Assert.All(items, i => Assert.True(i.Checked));

                // Clicking an item toggles only its own column.
                items[1].PerformClick();
                Assert.False(grid.Cols["Price"].Visible);
                Assert.True(grid.Cols["Stock"].Visible);

                PressHeader(grid, MouseButtons.Right);
                // The menu is filled again on each right press, so the items are fetched again,
                // and the Price item now shows unchecked.
                items = selector.fMenu.Items.OfType<ToolStripMenuItem>().Where(i => i.Tag is iGCol).ToArray();
                Assert.False(items[1].Checked);
                items[1].PerformClick();
                Assert.True(grid.Cols["Price"].Visible);
                selector.fMenu.Close();
            }
        }

        [Fact]
        public void SettingsKeepTheRememberedUserInTheUserSettingsFile()
        {
            Settings.Default.UserName = "ALICE";
            Settings.Default.Password = "protected";
            Settings.Default.IsRemember = true;
            Settings.Default.Save();

            // A new instance loads from the saved user settings rather than sharing the values
            // Settings.Default holds in memory.
            Settings read = new Settings();
            Assert.Equal("ALICE", read.UserName);
            Assert.Equal("protected", read.Password);
            Assert.True(read.IsRemember);

            // Reset puts back the defaults, and a new instance then reads an empty user and no
            // remember flag.
            Settings.Default.Reset();
            read = new Settings();
            Assert.Equal("", read.UserName);
            Assert.False(read.IsRemember);
        }
    }
}
