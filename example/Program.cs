using System;
using System.Windows.Forms;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Filtering;
using EvteRio.Windows.iGridLib.Printing;

namespace GridExample
{
    /// <summary>
    /// A form with a grid of stock quotes: click a header to sort, double-click a price to edit it,
    /// drag a header into the box above to group by it, and open or close the sector rows with
    /// their tree buttons. A header's filter button filters the rows by that column; Print Preview
    /// shows the grid's pages.
    /// </summary>
    static class Program
    {
        [STAThread]
        static void Main()
        {
            Application.EnableVisualStyles();
            Form form = new Form();
            form.Text = "Grid example";
            form.Width = 640;
            form.Height = 420;

            iGrid grid = new iGrid();
            grid.Dock = DockStyle.Fill;
            grid.GroupBox.Visible = true;
            grid.SortByLevels = true;
            grid.Cols.Add("Stock", "Stock", 90);
            grid.Cols.Add("Board", "Board", 60);
            iGCol price = grid.Cols.Add("Price", "Price", 90);
            price.CellStyle.TextAlign = iGContentAlignment.MiddleRight;
            price.CellStyle.ValueType = typeof(double);
            grid.Cols.Add("Volume", "Volume", 100).CellStyle.FormatString = "{0:N0}";
            grid.Cols["Stock"].CellStyle.ReadOnly = iGBool.True;

            string[] sectors = { "Finance", "Mining", "Consumer" };
            Random random = new Random(7);
            foreach (string sector in sectors)
            {
                iGRow sectorRow = grid.Rows.Add();
                sectorRow.Cells[0].Value = sector;
                sectorRow.TreeButton = iGTreeButtonState.Visible;
                for (int i = 1; i <= 12; i++)
                {
                    iGRow row = grid.Rows.Add();
                    row.Level = 1;
                    row.Cells["Stock"].Value = sector.Substring(0, 3).ToUpper() + i;
                    row.Cells["Board"].Value = i % 3 == 0 ? "TN" : "RG";
                    row.Cells["Price"].Value = Math.Round(100 + random.NextDouble() * 900, 2);
                    row.Cells["Volume"].Value = random.Next(1000, 500000);
                }
            }

            // a filter button in each column header opens the column's filter box
            iGAutoFilterManager filter = new iGAutoFilterManager();
            filter.Grid = grid;

            iGPrintManager printer = new iGPrintManager();
            printer.PageHeader.MiddleSection.Text = "Stock quotes";
            printer.PageFooter.RightSection.Text = "Page [Page] of [PageCount]";
            Button preview = new Button();
            preview.Text = "Print Preview";
            preview.Dock = DockStyle.Top;
            preview.Click += delegate { printer.PrintPreview(grid); };

            form.Controls.Add(grid);
            form.Controls.Add(preview);
            Application.Run(form);
        }
    }
}
