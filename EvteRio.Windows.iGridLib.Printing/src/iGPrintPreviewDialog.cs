/*
 * Shows a print preview of a PrintDocument in a window, with a tool strip whose buttons and menus
 * lead to the printing, zoom, page layout and paging handlers below. The constructor builds the
 * PrintPreviewControl and the tool strip, applies the starting zoom and page layout, counts the
 * pages and only then hands the document to the preview. The document's own print controller is
 * saved at construction; PrintPages uses it for real printing and OnFormClosed puts it back. The
 * page count comes from a delegate and is counted again after page setup. The page text box always
 * mirrors the preview's zero-based StartPage as a one-based number.
 */
using System;
using System.Drawing;
using System.Drawing.Printing;
using System.Windows.Forms;

namespace EvteRio.Windows.iGridLib.Printing
{
    /// <summary>
    /// The print preview window of iGPrintManager: a preview of the document's pages with a tool
    /// bar to print, set up the page, zoom, show several pages at once and move between pages.
    /// </summary>
    internal class iGPrintPreviewDialog : Form
    {
        #region Fields

        // zoom factors in the order of iGPrintPreviewZoom (Auto first)
        private static readonly double[] cZoomFactors = { 0, 5, 2, 1.5, 1, 0.75, 0.5, 0.25 };
        /// <summary>
        /// Page layouts offered as buttons, in button order; pagesTips in the constructor must list
        /// its tips in the same order.
        /// </summary>
        private static readonly int[] cPagesInView = { 1, 2, 3, 4, 6 };

        private PrintDocument fDocument;
        // the document's own print controller; the preview control may leave its own in its place
        private PrintController fPrintController;
        /// <summary>
        /// Called by CountPages; its result bounds every page move.
        /// </summary>
        private CalcPageCountDelegate fCalcPageCount;
        private iGUIStrings fUIStrings;
        /// <summary>
        /// Exclusive upper bound for GoToPage; with zero pages no target is accepted and the start
        /// page stays where it is.
        /// </summary>
        private int fPageCount;
        /// <summary>
        /// Current zoom step; Auto means the preview chooses its own factor.
        /// </summary>
        private iGPrintPreviewZoom fZoom;

        private PrintPreviewControl fPreview;
        private ToolStrip fToolStrip;
        private ToolStripDropDownButton fButtonZoom;
        private ToolStripTextBox fTextBoxPage;
        private ToolStripLabel fLabelPageCount;

        #endregion Fields

        #region Constructor

        public iGPrintPreviewDialog(PrintDocument document, CalcPageCountDelegate calcPageCount, iGPrintPreviewSettings settings, iGUIStrings uiStrings)
        {
            fDocument = document;
            // Read before the preview is given the document at the end of the constructor, so this
            // is the document's own controller.
            fPrintController = document.PrintController;
            fCalcPageCount = calcPageCount;
            fUIStrings = uiStrings;
            iGUIStringsPrintPreview strings = uiStrings.PrintPreview;

            Text = strings.Caption;
            StartPosition = FormStartPosition.CenterScreen;
            ShowInTaskbar = false;
            Size = new Size(800, 600);
            KeyPreview = true;

            fPreview = new PrintPreviewControl();
            fPreview.Dock = DockStyle.Fill;
            fPreview.UseAntiAlias = true;
            fPreview.StartPageChanged += new EventHandler(Preview_StartPageChanged);

            fToolStrip = new ToolStrip();
            fToolStrip.GripStyle = ToolStripGripStyle.Hidden;
            AddButton(strings.PrintButtonTip, new EventHandler(ButtonPrint_Click));
            AddButton(strings.PrintDialogButtonTip, new EventHandler(ButtonPrintDialog_Click));
            AddButton(strings.PageSetupButtonTip, new EventHandler(ButtonPageSetup_Click));
            fToolStrip.Items.Add(new ToolStripSeparator());
            AddButton(strings.ZoomInButtonTip, delegate { ZoomInOut(true); });
            AddButton(strings.ZoomOutButtonTip, delegate { ZoomInOut(false); });
            fButtonZoom = new ToolStripDropDownButton(strings.ZoomDropDownButtonTip);
            fButtonZoom.ToolTipText = strings.ZoomDropDownButtonTip;
            foreach (iGPrintPreviewZoom zoom in Enum.GetValues(typeof(iGPrintPreviewZoom)))
            {
                // The enum value is cast to an index into cZoomFactors, so both must keep the same
                // order; for example, a step with factor 1.5 is labelled "150%".
                string text = zoom == iGPrintPreviewZoom.Auto ? strings.ZoomAutoMenuItemText : (cZoomFactors[(int)zoom] * 100) + "%";
                ToolStripItem item = fButtonZoom.DropDownItems.Add(text);
                // The Tag carries the zoom step so the click handler and SetZoom's check marks can
                // compare against it.
                item.Tag = zoom;
            }
            fButtonZoom.DropDownItemClicked += delegate(object sender, ToolStripItemClickedEventArgs e) { SetZoom((iGPrintPreviewZoom)e.ClickedItem.Tag); };
            fToolStrip.Items.Add(fButtonZoom);
            fToolStrip.Items.Add(new ToolStripSeparator());
            string[] pagesTips = { strings.ViewPages1ButtonTip, strings.ViewPages2ButtonTip, strings.ViewPages3ButtonTip, strings.ViewPages4ButtonTip, strings.ViewPages6ButtonTip };
            for (int i = 0; i < cPagesInView.Length; i++)
            {
                // Copied to a local inside the loop so that each button's delegate captures its
                // own page count, not the loop index.
                int pages = cPagesInView[i];
                AddButton(pages.ToString(), delegate { SetPagesInView(pages); }).ToolTipText = pagesTips[i];
            }
            fToolStrip.Items.Add(new ToolStripSeparator());
            AddButton("|<", delegate { GoToPage(0); }).ToolTipText = strings.FirstPageButtonTip;
            // GoToPage ignores a target outside the pages, so on the first page this only shows
            // the current number again.
            AddButton("<", delegate { GoToPage(fPreview.StartPage - 1); }).ToolTipText = strings.PreviousPageButtonTip;
            fToolStrip.Items.Add(new ToolStripLabel(strings.PageLabelText));
            fTextBoxPage = new ToolStripTextBox();
            fTextBoxPage.Text = "1";
            fTextBoxPage.AutoSize = false;
            fTextBoxPage.Width = 40;
            fTextBoxPage.ToolTipText = strings.CurrentPageTextBoxTip;
            fTextBoxPage.KeyDown += new KeyEventHandler(TextBoxPage_KeyDown);
            // Leaving the box discards anything typed but not confirmed with Enter.
            fTextBoxPage.Leave += delegate { ShowCurrentPage(); };
            fToolStrip.Items.Add(fTextBoxPage);
            fLabelPageCount = new ToolStripLabel();
            fToolStrip.Items.Add(fLabelPageCount);
            AddButton(">", delegate { GoToPage(fPreview.StartPage + 1); }).ToolTipText = strings.NextPageButtonTip;
            AddButton(">|", delegate { GoToPage(fPageCount - 1); }).ToolTipText = strings.LastPageButtonTip;

            Controls.Add(fPreview);
            Controls.Add(fToolStrip);

            // Zoom and layout are set before CountPages, and the handler is attached before the
            // preview gets the document, so every page the preview renders goes through it.
            SetZoom(settings.Zoom);
            SetPagesInView(settings.PagesInView);
            CountPages();
            fDocument.QueryPageSettings += new QueryPageSettingsEventHandler(Document_QueryPageSettings);
            fPreview.Document = fDocument;
        }

        #endregion Constructor

        #region Tool bar

        /// <summary>
        /// Creates a text-only button whose tip defaults to its text; callers that need another tip
        /// overwrite ToolTipText on the returned button.
        /// </summary>
        private ToolStripButton AddButton(string text, EventHandler click)
        {
            ToolStripButton button = new ToolStripButton(text);
            button.DisplayStyle = ToolStripItemDisplayStyle.Text;
            button.ToolTipText = text;
            button.Click += click;
            fToolStrip.Items.Add(button);
            return button;
        }

        private void ButtonPrint_Click(object sender, EventArgs e)
        {
            // Resets the range so that a page range chosen earlier in the print dialog does not
            // limit this direct print.
            fDocument.PrinterSettings.PrintRange = PrintRange.AllPages;
            PrintPages();
        }

        /// <summary>
        /// Prints through the document's own print controller and gives the preview its
        /// controller back afterwards.
        /// </summary>
        private void PrintPages()
        {
            // The controller installed now is kept and put back in the finally block, so the
            // preview gets it back even when Print throws.
            PrintController previewController = fDocument.PrintController;
            fDocument.PrintController = fPrintController;
            try
            {
                fDocument.Print();
            }
            finally
            {
                fDocument.PrintController = previewController;
            }
        }

        private void ButtonPrintDialog_Click(object sender, EventArgs e)
        {
            // Called with the current page count before the dialog opens; AllowSomePages lets the
            // user choose a page range, which PrintPages then prints.
            iGPrintManager.SetupPrintRanges(fDocument, fPageCount);
            PrintDialog dialog = new PrintDialog();
            dialog.Document = fDocument;
            dialog.AllowSomePages = true;
            if (dialog.ShowDialog(this) == DialogResult.OK)
            {
                PrintPages();
            }
        }

        private void ButtonPageSetup_Click(object sender, EventArgs e)
        {
            if (iGPrintManager.PageSetup(fDocument) == DialogResult.OK)
            {
                // the page size or margins changed: the pages are laid out again
                CountPages();
                // Makes the preview render its pages again with the new settings.
                fPreview.InvalidatePreview();
            }
        }

        #endregion Tool bar

        #region Zoom and pages

        /// <summary>
        /// Moves to the next zoom step up or down; from auto zoom, to the step next to the factor
        /// the preview shows.
        /// </summary>
        private void ZoomInOut(bool zoomIn)
        {
            // Larger factors come first in cZoomFactors, so zooming in is the step one lower: from
            // the 1.0 step, zoom in gives the 1.5 step.
            iGPrintPreviewZoom zoom = fZoom == iGPrintPreviewZoom.Auto ? GetAutoZoomStep(zoomIn) : zoomIn ? fZoom - 1 : fZoom + 1;
            // Rejects steps outside the list, so zooming in at 500% would reach Auto and nothing
            // changes; the same happens zooming out at 25%.
            if (zoom > iGPrintPreviewZoom.Auto && zoom <= iGPrintPreviewZoom.Percent25)
            {
                SetZoom(zoom);
            }
        }

        /// <summary>
        /// Zooming in scans from the smallest factor up and returns the first one larger than the
        /// current factor. At 0.6, that is 0.75. Zooming out scans from the largest down and
        /// returns the first smaller one: 0.5. Past either end the result is Percent500 or
        /// Percent25.
        /// </summary>
        private iGPrintPreviewZoom GetAutoZoomStep(bool zoomIn)
        {
            double zoom = fPreview.Zoom;
            if (zoomIn)
            {
                for (int i = cZoomFactors.Length - 1; i > 0; i--)
                {
                    if (cZoomFactors[i] > zoom)
                    {
                        return (iGPrintPreviewZoom)i;
                    }
                }
                return iGPrintPreviewZoom.Percent500;
            }
            for (int i = 1; i < cZoomFactors.Length; i++)
            {
                if (cZoomFactors[i] < zoom)
                {
                    return (iGPrintPreviewZoom)i;
                }
            }
            return iGPrintPreviewZoom.Percent25;
        }

        private void SetZoom(iGPrintPreviewZoom zoom)
        {
            fZoom = zoom;
            if (zoom == iGPrintPreviewZoom.Auto)
            {
                fPreview.AutoZoom = true;
            }
            else
            {
                fPreview.Zoom = cZoomFactors[(int)zoom];
            }
            // DropDownItems.Add(string) creates ToolStripMenuItem items, so this cast holds; only
            // the item for the new step is checked.
            foreach (ToolStripMenuItem item in fButtonZoom.DropDownItems)
            {
                item.Checked = (iGPrintPreviewZoom)item.Tag == zoom;
            }
        }

        private void SetPagesInView(int pages)
        {
            switch (pages)
            {
                case 2:
                case 3:
                    fPreview.Rows = 1;
                    fPreview.Columns = pages;
                    break;
                case 4:
                    fPreview.Rows = 2;
                    fPreview.Columns = 2;
                    break;
                case 6:
                    fPreview.Rows = 2;
                    fPreview.Columns = 3;
                    break;
                default:
                    fPreview.Rows = 1;
                    fPreview.Columns = 1;
                    break;
            }
            // Setting AutoZoom again makes the preview fit the new grid; a fixed zoom factor is
            // left as it is.
            if (fZoom == iGPrintPreviewZoom.Auto)
            {
                fPreview.AutoZoom = true;
            }
        }

        private void CountPages()
        {
            fPageCount = fCalcPageCount();
            fLabelPageCount.Text = fUIStrings.PrintPreview.OfPagesLabelText + " " + fPageCount;
            // Clamps the start page when the count shrank: a start page of 7 with 5 pages moves to
            // 4. With zero pages the target is -1, which GoToPage ignores.
            GoToPage(Math.Min(fPreview.StartPage, fPageCount - 1));
        }

        private void GoToPage(int page)
        {
            if (page >= 0 && page < fPageCount)
            {
                fPreview.StartPage = page;
            }
            // Runs even when the target is rejected, so the box always shows the real page again.
            ShowCurrentPage();
        }

        private void ShowCurrentPage()
        {
            // StartPage is zero-based; the box shows it one-based.
            fTextBoxPage.Text = (fPreview.StartPage + 1).ToString();
        }

        /// <summary>
        /// Keeps the box in step whenever StartPage changes, including changes made by GoToPage.
        /// </summary>
        private void Preview_StartPageChanged(object sender, EventArgs e)
        {
            ShowCurrentPage();
        }

        private void TextBoxPage_KeyDown(object sender, KeyEventArgs e)
        {
            if (e.KeyCode != Keys.Enter)
            {
                return;
            }
            int page;
            // The box is one-based, so "3" goes to index 2. A number out of range is rejected by
            // GoToPage, and text that is not a number is replaced by the current page.
            if (int.TryParse(fTextBoxPage.Text, out page))
            {
                GoToPage(page - 1);
            }
            else
            {
                ShowCurrentPage();
            }
            e.Handled = true;
        }

        /// <summary>
        /// Mono's preview draws each page on the paper as it stands, even when the page is
        /// landscape: a landscape page is previewed on the paper turned.
        /// </summary>
        private void Document_QueryPageSettings(object sender, QueryPageSettingsEventArgs e)
        {
            // IsPreview is false while PrintPages has the document's own controller installed, so
            // real printing keeps landscape. In the preview, a 850 by 1100 paper becomes 1100 by
            // 850 portrait.
            if (e.PageSettings.Landscape && fDocument.PrintController.IsPreview)
            {
                PaperSize paper = e.PageSettings.PaperSize;
                e.PageSettings.PaperSize = new PaperSize(paper.PaperName, paper.Height, paper.Width);
                e.PageSettings.Landscape = false;
            }
        }

        protected override void OnFormClosed(FormClosedEventArgs e)
        {
            // Detaches the handler and restores the document's own controller, so later printing
            // of the document does not pass through this closed form.
            fDocument.QueryPageSettings -= new QueryPageSettingsEventHandler(Document_QueryPageSettings);
            fDocument.PrintController = fPrintController;
            base.OnFormClosed(e);
        }

        protected override void OnKeyDown(KeyEventArgs e)
        {
            base.OnKeyDown(e);
            // Because KeyPreview is on, Escape closes the window even while a tool strip control
            // has the focus.
            if (e.KeyCode == Keys.Escape)
            {
                Close();
            }
        }

        #endregion Zoom and pages
    }
}
