using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;

namespace TraderVersion.Code.Utililty.ColumnSelector
{
    /// <summary>
    /// Column chooser for a grid: a right click on the column header opens a menu with one checked
    /// item per column, in display order; clicking an item hides or shows that column. The menu's
    /// last item exports the grid to a CSV file. The forms only construct it; it lives as long as
    /// the grid does.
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

            this.fMenu.Items.Add(new ToolStripSeparator());
            this.fMenu.Items.Add("Export to CSV...", null, new EventHandler(this.Export_Click));
        }

        /// <summary>
        /// Asks where to save, then writes the grid there (ExportIGrid tells how it went).
        /// </summary>
        private void Export_Click(object sender, EventArgs e)
        {
            using (SaveFileDialog dialog = new SaveFileDialog())
            {
                dialog.Filter = "CSV (*.csv)|*.csv";
                dialog.FileName = this.fGrid.Name + ".csv";
                if (dialog.ShowDialog(this.fGrid.FindForm()) == DialogResult.OK)
                {
                    SyreFen.Code.Utility.ExportIGrid.IGridToCSV(this.fGrid, dialog.FileName);
                }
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
