using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Drawing;
using System.Drawing.Printing;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using EvteRio.Windows.iGridLib;
using EvteRio.Windows.iGridLib.Printing;
using Xunit;

namespace TraderVersion.Tests
{
    /// <summary>
    /// The printing add-on's page layout and printed pages. Mono lays out pages only for an
    /// installed printer: the test command points CUPS_SERVER at the stand-in printer
    /// (stubs/Printer/printer.sh).
    /// </summary>
    public class PrintTests
    {
        private const int RowHeight = 20;

        private static iGrid CreateGrid(int rowCount)
        {
            iGrid grid = new iGrid();
            grid.Cols.Add("Stock", "Stock", 80);
            grid.Cols.Add("Price", "Price", 60);
            grid.DefaultRow.Height = RowHeight;
            for (int i = 0; i < rowCount; i++)
            {
                iGRow row = grid.Rows.Add();
                row.Cells[0].Value = "S" + i;
                row.Cells[1].Value = i * 1.5;
            }
            return grid;
        }

        /// <summary>
        /// A manager printing on 410 x 510 paper with 50 margins: a 310 x 410 area, 19 rows under
        /// the column header.
        /// </summary>
        private static iGPrintManager CreatePrinter()
        {
            iGPrintManager printer = new iGPrintManager();
            printer.Document.DefaultPageSettings.PaperSize = new PaperSize("Test", 410, 510);
            printer.Document.DefaultPageSettings.Margins = new Margins(50, 50, 50, 50);
            printer.Document.PrintController = new PreviewPrintController();
            return printer;
        }

        /// <summary>
        /// Prints the grid (into a preview) and returns the number of rows on each page.
        /// </summary>
        private static int[] RowsPerPage(iGPrintManager printer, iGrid grid)
        {
            List<int> pages = new List<int>();
            int rows = 1;
            // the last handler: a row moved to the next page by an earlier one is not counted
            iGRequestPageBreakEventHandler countRow = (sender, e) => rows += e.PrintRowOnNextPage ? 0 : 1;
            // the pages may have been counted in a dry run when printing began
            PrintEventHandler beginPrint = delegate { rows = 1; };
            PrintPageEventHandler endPage = delegate { pages.Add(rows); rows = 1; };
            printer.RequestPageBreak += countRow;
            printer.Document.BeginPrint += beginPrint;
            printer.Document.PrintPage += endPage;
            printer.Print(grid);
            printer.RequestPageBreak -= countRow;
            printer.Document.BeginPrint -= beginPrint;
            printer.Document.PrintPage -= endPage;
            return pages.ToArray();
        }

        /// <summary>
        /// The height of a band: its tallest section, in hundredths of an inch.
        /// </summary>
        private static int BandHeight(Font font, int lines)
        {
            return (int)font.GetHeight(100) * lines;
        }

        [Fact]
        public void PagesHoldTheRowsThatFitBetweenPageHeaderAndFooter()
        {
            iGrid grid = CreateGrid(50);
            iGPrintManager printer = CreatePrinter();
            int perPage = (410 - grid.Header.Height) / RowHeight;
            Assert.Equal(new[] { perPage, perPage, 50 - 2 * perPage }, RowsPerPage(printer, grid));
            Assert.Equal(3, printer.CalcPageCount(grid));

            // the bands and their indents (20 under the header, 20 above the footer) take room on every page
            Font font = new Font("Arial", 10);
            printer.PageHeader.MiddleSection.Text = "Stocks";
            printer.PageHeader.MiddleSection.Font = font;
            printer.PageFooter.RightSection.Text = "Page [Page] of [PageCount]\nprinted";
            printer.PageFooter.RightSection.Font = font;
            List<int> footerPageCounts = new List<int>();
            printer.CustomDrawPageFooter += (sender, e) => footerPageCounts.Add(e.PageCount);
            perPage = (410 - grid.Header.Height - BandHeight(font, 1) - 20 - BandHeight(font, 2) - 20) / RowHeight;
            int[] pages = RowsPerPage(printer, grid);
            Assert.Equal(50, pages.Sum());
            Assert.All(pages.Take(pages.Length - 1), rows => Assert.Equal(perPage, rows));
            // a band showing the page count has the pages counted before they are printed
            Assert.Equal(pages.Select(p => pages.Length), footerPageCounts);
            Assert.Equal(pages.Length, printer.CalcPageCount(grid));

            // a requested page break and rows left out
            printer.RequestPageBreak += (sender, e) => e.PrintRowOnNextPage = e.RowIndex == 5;
            printer.FilterRow += (sender, e) => e.PrintRow = e.RowIndex < 10;
            Assert.Equal(new[] { 5, 5 }, RowsPerPage(printer, grid));

            // columns fitted to the page leave room for the row header: 300 wide beside a 40 wide
            // row header share one page 310 wide
            grid = CreateGrid(5);
            grid.Cols[0].Width = grid.Cols[1].Width = 150;
            grid.RowHeader.Visible = true;
            grid.RowHeader.Width = 40;
            printer = CreatePrinter();
            printer.PrintRowHeader = true;
            printer.FitColWidths = true;
            Assert.Equal(1, printer.CalcPageCount(grid));
        }

        [Fact]
        public void DocumentHeaderTakesRoomOnTheFirstPageAndFooterStaysWithTheLastRow()
        {
            iGrid grid = CreateGrid(40);
            iGPrintManager printer = CreatePrinter();
            // as the client's trade list prints it: a title and three lines of details
            Font title = new Font("Arial", 18);
            Font details = new Font("Arial", 12);
            printer.DocumentHeader.MiddleSection.Text = "Tradelist Detail";
            printer.DocumentHeader.MiddleSection.Font = title;
            printer.DocumentHeader.LeftSection.Text = "Date : 01/02/2026\r\nClient : ALL\r\nAccount : ALL";
            printer.DocumentHeader.LeftSection.Font = details;
            printer.PrintingStyle = iGPrintingStyle.CellStyle;
            int perPage = (410 - grid.Header.Height) / RowHeight;
            int firstPage = (410 - grid.Header.Height - System.Math.Max(BandHeight(title, 1), BandHeight(details, 3)) - 20) / RowHeight;
            Assert.Equal(new[] { firstPage, perPage, 40 - firstPage - perPage }, RowsPerPage(printer, grid));
            Assert.Equal(iGPrintingStyle.CellStyle, printer.PrintingStyle);

            // a last row the document footer would not fit under moves to a page of its own
            grid = CreateGrid(perPage);
            printer = CreatePrinter();
            Assert.Equal(new[] { perPage }, RowsPerPage(printer, grid));
            printer.DocumentFooter.MiddleSection.Text = "End of list";
            List<int> footerPages = new List<int>();
            printer.CustomDrawDocumentFooter += (sender, e) => footerPages.Add(e.PageNumber);
            Assert.Equal(new[] { perPage - 1, 1 }, RowsPerPage(printer, grid));
            Assert.Equal(new[] { 1 }, footerPages);

            // landscape turns the paper: 310 high, 410 wide; the count matches the printed pages
            printer.Document.DefaultPageSettings.Landscape = true;
            perPage = (310 - grid.Header.Height) / RowHeight;
            Assert.Equal(perPage, RowsPerPage(printer, grid)[0]);
            Assert.Equal(RowsPerPage(printer, grid).Length, printer.CalcPageCount(grid));
        }

        [Fact]
        public void LandscapePageIsPreviewedOnTheTurnedPaper()
        {
            iGrid grid = CreateGrid(3);
            iGPrintManager printer = new iGPrintManager();
            printer.Document.DefaultPageSettings.Landscape = true;
            PaperSize paper = printer.Document.DefaultPageSettings.PaperSize;
            List<SizeF> pages = new List<SizeF>();
            printer.Document.PrintPage += (sender, e) => pages.Add(e.Graphics.VisibleClipBounds.Size);
            // the preview window is closed once it has drawn its pages
            Answer close = null;
            printer.Document.EndPrint += delegate { close = close ?? new Answer(null, "iGPrintPreviewDialog"); };
            printer.PrintPreview(grid);
            close.Dispose();
            Assert.Equal(new[] { new SizeF(paper.Height, paper.Width) }, pages);
        }

        [Fact]
        public void CellStylePageFillsTheColumnHeadersBackColor()
        {
            // the dark look's column headers: white on dark grey
            iGrid grid = CreateGrid(3);
            Color headerBack = ColorTranslator.FromHtml("#545454");
            foreach (iGCol col in grid.Cols)
            {
                col.ColHdrStyle.BackColor = headerBack;
                col.ColHdrStyle.ForeColor = Color.White;
            }
            iGPrintManager printer = CreatePrinter();
            PreviewPrintController preview = new PreviewPrintController();
            printer.Document.PrintController = preview;
            printer.PrintingStyle = iGPrintingStyle.CellStyle;
            printer.Print(grid);
            Bitmap page = (Bitmap)preview.GetPreviewPageInfo().Single().Image;
            Point header = new Point(page.Width * 60 / 410, page.Height * (50 + grid.Header.Height / 2) / 510);
            Assert.Equal(headerBack.ToArgb(), page.GetPixel(header.X, header.Y).ToArgb());
        }

        [Fact]
        public void PrintedPageHoldsTheBandsColumnHeadersAndCellTexts()
        {
            iGrid grid = CreateGrid(3);
            iGPrintManager printer = new iGPrintManager();
            printer.PageHeader.MiddleSection.Text = "Stock quotes";
            printer.PageFooter.RightSection.Text = "Page [Page] of [PageCount]";
            // the stand-in printer keeps each job's PostScript in its spool folder
            string spool = Path.Combine(Path.GetDirectoryName(Environment.GetEnvironmentVariable("CUPS_SERVER")), "spool");
            string[] before = Directory.GetFiles(spool, "d*");
            printer.Print(grid);
            string job = Directory.GetFiles(spool, "d*").Except(before).Single();

            ProcessStartInfo gs = new ProcessStartInfo("gs", "-q -dNOPAUSE -dBATCH -dSAFER -sDEVICE=txtwrite -sOutputFile=- " + job);
            gs.UseShellExecute = false;
            gs.RedirectStandardOutput = true;
            string text;
            using (Process process = Process.Start(gs))
            {
                text = process.StandardOutput.ReadToEnd();
                process.WaitForExit();
            }
            string[] lines = text.Split('\n').Select(l => Regex.Replace(l.Trim(), " +", " ")).Where(l => l != "").ToArray();
            Assert.Equal(new[] { "Stock quotes", "Stock Price", "S0 0", "S1 1.5", "S2 3", "Page 1 of 1" }, lines);
        }
    }
}
