using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace TraderVersion.Code.Utililty.ColumnSelector
{
    /// <summary>
    /// Column chooser for a grid: a right click on the column header opens a menu with one checked
    /// item per column, in display order; clicking an item hides or shows that column. The forms
    /// only construct it; it lives as long as the grid does.
    /// </summary>
    public class ColumnSelector
    {
        private readonly iGrid fGrid;
        internal readonly ContextMenuStrip fMenu = new ContextMenuStrip();

        public ColumnSelector(iGrid grid)
        {
            this.fGrid = grid;
            this.fGrid.ColHdrMouseDown += new iGColHdrMouseDownEventHandler(this.Grid_ColHdrMouseDown);
            this.fGrid.Disposed += delegate { this.fMenu.Dispose(); };
        }

        private void Grid_ColHdrMouseDown(object sender, iGColHdrMouseDownEventArgs e)
        {
            if (e.Button != MouseButtons.Right)
                return;

            this.FillMenu();
            this.fMenu.Show(this.fGrid, e.MousePos);
        }

        /// <summary>
        /// Rebuilds the items each time, so columns added after the grid was attached are listed too.
        /// </summary>
        private void FillMenu()
        {
            this.fMenu.Items.Clear();
            iGCol[] cols = new iGCol[this.fGrid.Cols.Count];
            foreach (iGCol col in this.fGrid.Cols)
            {
                cols[col.Order] = col;
            }

            foreach (iGCol col in cols)
            {
                string text = Convert.ToString(col.Text);
                ToolStripMenuItem item = new ToolStripMenuItem(text.Trim() != "" ? text : col.Key);
                item.Checked = col.Visible;
                item.Tag = col;
                item.Click += new EventHandler(this.Item_Click);
                this.fMenu.Items.Add(item);
            }
        }

        private void Item_Click(object sender, EventArgs e)
        {
            ToolStripMenuItem item = (ToolStripMenuItem)sender;
            iGCol col = (iGCol)item.Tag;
            col.Visible = !col.Visible;
            item.Checked = col.Visible;
        }
    }
}
